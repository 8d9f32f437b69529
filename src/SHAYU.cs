/*
 * Keeps the NavMeshAgent ShaYu_1 heading for W_1 every frame. It moves W_1 onto W_2 through W_5 as
 * this object's trigger enters colliders named W1 to W4.
 */
using UnityEngine;


	public class ShaYu : MonoBehaviour {
	public NavMeshAgent ShaYu_1;
	public Transform W_1;
	public Transform W_2;
	public Transform W_3;
	public Transform W_4;
	public Transform W_5;
	public Transform W_6;

	// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		ShaYu_1.SetDestination(W_1.position);
		}
		void OnTriggerEnter (Collider other)
	{
		if(other.name=="W1")
		{
			W_1.position=W_2.position;
			W_1.GetComponent<BoxCollider>().enabled=false;
		}
		if(other.name=="W2")
		{
			W_1.position=W_3.position;
			W_2.GetComponent<BoxCollider>().enabled=false;
		}
		if(other.name=="W3")
		{
			W_1.position=W_4.position;
			W_3.GetComponent<BoxCollider>().enabled=false;
		}
		if(other.name=="W4")
		{
			// W4 ends the chain at W_5 and turns back on the colliders that W1, W2 and W3 turned
			// off.
			W_1.position=W_5.position;
			W_1.GetComponent<BoxCollider>().enabled=true;
			W_2.GetComponent<BoxCollider>().enabled=true;
			W_3.GetComponent<BoxCollider>().enabled=true;
		}
		



		}
}
