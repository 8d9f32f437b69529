/*
 * Drives the NavMeshAgent Long toward tager every frame. When this object's trigger meets named
 * colliders, it moves tager, fires an Animator trigger and toggles AudioSources on scene objects
 * looked up by name. Entering YLJiao or MuDi turns on the YL_Flying sound, and leaving either
 * turns it off.
 */
using UnityEngine;

public class Fei : MonoBehaviour {
	public Transform tager;
	public Transform tager_1;
	public Transform tager_2;
	public Transform tager_3;
	public NavMeshAgent Long;
	public Animator BWL_;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

		Long.SetDestination (tager.position);
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.name == "YLJiao") {
			GameObject.Find("YL_Flying").GetComponent<AudioSource>().enabled=true;
		}
		if(other.name=="BWLJiao")
		{
			GameObject.Find("BWL_NH").GetComponent<AudioSource>().enabled=true;

		}
		// Only one of MiBiao1, MuDi or MiBiao3 is handled per call, and they send tager to
		// tager_2, tager_1 and tager_3 in that order.
		if (other.name == "MiBiao1") {
						BWL_.SetTrigger ("Jiao");

						tager.position = tager_2.position;
						print ("11");

				} else if (other.name == "MuDi") {

						tager.position = tager_1.position;
			GameObject.Find("BWL_NH").GetComponent<AudioSource>().enabled=false;
			GameObject.Find("YL_Flying").GetComponent<AudioSource>().enabled=true;
				} else if (other.name == "MiBiao3") {
						tager.position = tager_3.position;

				
				}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.name=="YLJiao"||other.name=="MuDi")
		{
			GameObject.Find("YL_Flying").GetComponent<AudioSource>().enabled=false;
		}
	
	}
}
