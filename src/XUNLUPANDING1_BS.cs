/*
 * Works with the object named othername. When that object enters this trigger, its navxunluTY
 * component gets changeTG as its next target. The trigger named onepoint pauses it instead:
 * navigation is turned off and the "Take 001" animation and the kladio clip play. After 20 seconds
 * it gets the new target and walks again, and this collider is switched back on 2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class XUNLUPANDING1_BS : MonoBehaviour {
	public Transform changeTG;
	public string othername;
	public string onepoint;
	public AudioClip kladio;
	// Use this for initialization
	void Start () {
		GameObject konglong=GameObject.Find(othername);
		konglong.transform.GetChild(0).animation.CrossFade("walk1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.name == othername) {
						if (this.gameObject.name == onepoint) {
								StartCoroutine("liucheng");
						} else {
								GameObject konglong = GameObject.Find (othername);
								konglong.GetComponent<navxunluTY> ().target = changeTG;
						}
				} 

	}
	IEnumerator liucheng()
	{

		// Turning this collider off first means that further entries cannot start a second pause
		// while this one is running.
		GetComponent<BoxCollider>().enabled=false;
		GameObject konglong=GameObject.Find(othername);
		konglong.GetComponent<navxunluTY>().enabled=false;
		konglong.GetComponent<NavMeshAgent>().enabled=false;
		konglong.transform.GetChild(0).animation.CrossFade("Take 001");
		audio.clip=kladio;
		audio.Play();
		yield return new WaitForSeconds(20);
		konglong.GetComponent<navxunluTY>().target=changeTG;
		konglong.GetComponent<NavMeshAgent>().enabled=true;
		konglong.GetComponent<navxunluTY>().enabled=true;
		konglong.transform.GetChild(0).animation.CrossFade("walk1");
		yield return new WaitForSeconds(2);
		GetComponent<BoxCollider>().enabled=true;


	}
}
