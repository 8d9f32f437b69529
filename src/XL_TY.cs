/*
 * Steers a character, found by the name othername, when it enters this trigger. If this object's
 * name equals onepoint, liucheng stops the character, plays an animation and a sound, waits, then
 * sends it toward changeTG. Any other trigger only changes its navxunluTY target.
 */
using UnityEngine;
using System.Collections;

public class XL_TY : MonoBehaviour {

	public Transform changeTG;//改变目标位置

	public enum zhuangtai {one,two,three,four,five};// 动画状态
	public string othername;//谁会和另一个物体发生碰撞
	public string onepoint;//哪个地方发生碰撞
	public string[] aniname;//动作姿态名称
	public AudioClip kladio;

	public zhuangtai myzhuangtai ;
	public int[] anibianhao;//动作的编号

	// Use this for initialization
	void Start () {
		GameObject konglong = GameObject.Find(othername);

		// anibianhao holds indexes into aniname; the sequence reads slots 0 to 3, so it needs at
		// least four entries.
		konglong.transform.GetChild (0).animation.CrossFade(aniname[anibianhao[0]]);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider other){
			
		if (other .name == othername){
			
			if(gameObject .name == onepoint){


				// Every state starts the same liucheng coroutine, so myzhuangtai does not change
				// the behaviour.
				switch (myzhuangtai)
				{
				case zhuangtai.one:
			

					StartCoroutine ("liucheng");	
					break;
					
			

				case zhuangtai.two:
			
					StartCoroutine ("liucheng");
					break;

				case zhuangtai.three:

					StartCoroutine ("liucheng");
					break;

				case zhuangtai.four:

					StartCoroutine ("liucheng");
					break;

				case zhuangtai.five:

					StartCoroutine ("liucheng");
					break;
							
				}
			

			}

			else {
				

				GameObject konglong = GameObject.Find (othername);
				konglong.GetComponent<navxunluTY>().target = changeTG;

			}
			
			

		}


	}

	IEnumerator liucheng(){
	
		// Disabling this trigger stops a second entry from restarting the sequence while it runs;
		// it is turned back on after both waits.
		gameObject.GetComponent<BoxCollider>().enabled = false;

		GameObject konglong2 = GameObject.Find(othername);
		
		// Turning off both the navxunluTY script and the agent keeps the character in place during
		// the 10.6-second pause.
		konglong2.GetComponent<navxunluTY>().enabled = false;	
		konglong2.GetComponent<NavMeshAgent>().enabled =false;


		konglong2.transform.GetChild (0).animation.CrossFade(aniname[anibianhao[1]]);

	 	this.audio.clip = kladio;
		this.audio.Play();


		yield return new WaitForSeconds (10.6f);

		
		konglong2.GetComponent<navxunluTY>().target = changeTG;

		konglong2.GetComponent<NavMeshAgent>().enabled =true;
		
		konglong2.GetComponent<navxunluTY>().enabled =true;
		
		
		konglong2.GetComponent<NavMeshAgent>().speed =3;
		
		konglong2.transform.GetChild (0).animation.CrossFade(aniname[anibianhao[2]]);
	
		yield return new WaitForSeconds (3);
		
		gameObject.GetComponent<BoxCollider>().enabled = true;
		
		konglong2.GetComponent<NavMeshAgent>().speed = 3;
		
		konglong2.transform.GetChild (0).animation.CrossFade(aniname[anibianhao[3]]);



	}

}
