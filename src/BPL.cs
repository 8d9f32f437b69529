/*
 * Steers the NavMeshAgent BPL_1 toward B_1 every frame. Whenever this object's trigger enters a
 * collider named B1 to B4, it moves B_1 on to the next waypoint, so B_1 acts as a goal that keeps
 * moving ahead.
 */
using UnityEngine;


	public class BPL : MonoBehaviour {
	public NavMeshAgent BPL_1;
	public Transform B_1;
	public Transform B_2;
	public Transform B_3;
	public Transform B_4;
	public Transform B_5;
	public Transform B_6;

	// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		BPL_1.SetDestination(B_1.position);
		}
		void OnTriggerEnter (Collider other_1)
	{
		if(other_1.name=="B1")
		{
			B_1.position=B_2.position;
			B_1.GetComponent<BoxCollider>().enabled=false;
		}
		if(other_1.name=="B2")
		{
			B_1.position=B_3.position;
		}
		if(other_1.name=="B3")
		{
			B_1.position=B_4.position;
		}
		if(other_1.name=="B4")
		{
			// B4 is the last step: it puts B_1 on B_5 and switches back on the collider on B_1
			// that B1 disabled.
			B_1.position=B_5.position;
			B_1.GetComponent<BoxCollider>().enabled=true;
			B_2.GetComponent<BoxCollider>().enabled=true;
			B_3.GetComponent<BoxCollider>().enabled=true;
		}
		



		}
}
