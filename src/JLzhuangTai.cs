/*
 * Sends the NavMeshAgent JL toward tager_ every frame and runs a small state machine. Entering a
 * collider named "1" to "4" starts one of four coroutines and stops the other three by name, so
 * only the latest state's timed steps keep running. Each coroutine crossfades an animation on Long
 * and switches the waypoints' BoxColliders on or off. It then moves tager_ to the next waypoint
 * and sets the speed of the NavMeshAgent on Long's object.
 */
using UnityEngine;
using System.Collections;


	public class JLzhuangTai : MonoBehaviour {
		public NavMeshAgent JL;
		public Transform tager_;
		public Transform tager_1;
		public Transform tager_2;
		public Transform trger_3;
		public Transform tager_4;
		public Animation Long;
		private int F;
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		JL.SetDestination(tager_.position);


		}
		void OnTriggerEnter (Collider other_)
		{
		// The order of the start and the stops does not matter here, because no stop names the
		// coroutine just started.
		if (other_.name == "1") {
						StartCoroutine ("XieCheng");
						StopCoroutine ("XieCheng_");
						StopCoroutine ("XieCheng_1");
						StopCoroutine ("XieCheng_2");
								}
		if(other_.name=="2")
		{
			StartCoroutine("XieCheng_");
			StopCoroutine("XieCheng");
			StopCoroutine("XieCheng_1");
			StopCoroutine("XieCheng_2");
		}
		if(other_.name=="3")
		{
			StartCoroutine("XieCheng_1");
			StopCoroutine("XieCheng");
			StopCoroutine("XieCheng_2");
			StopCoroutine("XieCheng_");


		}
	
		if(other_.name=="4")
		{
			StartCoroutine("XieCheng_2");
			StopCoroutine("XieCheng_1");
			StopCoroutine("XieCheng_");
			StopCoroutine("XieCheng");

		}
		
		}
	IEnumerator XieCheng()
	{
		tager_.GetComponent<BoxCollider>().enabled=false;
		tager_1.GetComponent<BoxCollider>().enabled=true;
		trger_3.GetComponent<BoxCollider>().enabled=true;
		tager_2.GetComponent<BoxCollider>().enabled=true;
		// WaitForSeconds(0) still resumes on a later frame, so the crossfade runs after this
		// trigger call has returned.
		yield return new WaitForSeconds(0);
		Long.CrossFade("Idle",0);
		yield return new WaitForSeconds(8);
		tager_.position=tager_1.position;
		Long.CrossFade("Walk");
		Long.GetComponent<NavMeshAgent>().speed=5;



	}
		IEnumerator XieCheng_()
		{
			tager_1.GetComponent<BoxCollider>().enabled=false;
		     tager_.GetComponent<BoxCollider>().enabled=false;
		     trger_3.GetComponent<BoxCollider>().enabled=true;
		     tager_2.GetComponent<BoxCollider>().enabled=true;
		     yield return new WaitForSeconds(0);
		     Long.CrossFade("Idle");
		     yield return new WaitForSeconds(8);
		 	tager_.position=tager_2.position;
		Long.CrossFade("Walk");
		Long.GetComponent<NavMeshAgent>().speed=5;
	     }
		IEnumerator XieCheng_1()
		{
			tager_2.GetComponent<BoxCollider>().enabled=false;
		     trger_3.GetComponent<BoxCollider>().enabled=true;
		     yield return new WaitForSeconds(0);
		     Long.CrossFade("Idle");
		     yield return new WaitForSeconds(5);
		     Long.CrossFade("Walk");
		Long.GetComponent<NavMeshAgent>().speed=5;
		tager_.position=trger_3.position;
		
	}
		IEnumerator XieCheng_2()
		{
			yield return new WaitForSeconds(0);
			// Unlike the other states, this one has no idle pause: it runs at once at speed 20
			// toward tager_4 and switches back on every collider the earlier states turned off.
			Long.CrossFade("Run");
		tager_.position=tager_4.position;
		Long.GetComponent<NavMeshAgent>().speed=20;
			trger_3.GetComponent<BoxCollider>().enabled=true;
			tager_1.GetComponent<BoxCollider>().enabled=true;
		tager_.GetComponent<BoxCollider>().enabled=true;
		tager_2.GetComponent<BoxCollider>().enabled=true;
	}
}
