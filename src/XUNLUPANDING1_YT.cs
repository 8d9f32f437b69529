/*
 * A waypoint trigger for the object named by othername. When that object enters, an ordinary
 * waypoint only retargets its PatrolNavigator to changeTG. The waypoint whose own name equals
 * onepoint instead runs liucheng: a scripted stop that idles and plays kladio, then walks and runs
 * on to changeTG.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class XUNLUPANDING1_YT : MonoBehaviour {
	public Transform changeTG;
	public string othername;
	public string onepoint;
	public AudioClip kladio; 
	void Start () {
		GameObject Konglongafter=GameObject.Find(othername);
		Konglongafter.transform.GetChild(0).animation.CrossFade("Run");
	}
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if(other.name==othername)
		{
			if(this.gameObject.name==onepoint)
			{
				StartCoroutine("liucheng");
			}
			else
			{
				GameObject Konglongafter=GameObject.Find(othername);
				Konglongafter.GetComponent<PatrolNavigator>().target=changeTG;
			}
		}
	}
	IEnumerator liucheng()
	{
		// Disabling this collider keeps repeat entries from restarting liucheng while it runs.
		this.GetComponent<BoxCollider>().enabled=false;
		GameObject Konglongafter=GameObject.Find(othername);
		Konglongafter.GetComponent<PatrolNavigator>().enabled=false;
		Konglongafter.GetComponent<NavMeshAgent>().enabled=false;
		Konglongafter.transform.GetChild(0).animation.CrossFade("Idel");
		audio.clip=kladio;
		audio.Play();
		// The object idles for 10.6 seconds, then walks at speed 10 for 3 seconds; after that the
		// trigger is re-enabled and speed rises to 15.
		yield return new WaitForSeconds(10.6f);
		Konglongafter.GetComponent<PatrolNavigator>().target=changeTG;
		Konglongafter.GetComponent<NavMeshAgent>().enabled=true;
		Konglongafter.GetComponent<PatrolNavigator>().enabled=true;
		Konglongafter.GetComponent<NavMeshAgent>().speed=10f;
		Konglongafter.transform.GetChild(0).animation.CrossFade("Walk");
		yield return new WaitForSeconds(3f);
		this.GetComponent<BoxCollider>().enabled=true;
		Konglongafter.GetComponent<NavMeshAgent>().speed=15f;
		Konglongafter.transform.GetChild(0).animation.CrossFade("Run");
	}
}
