/*
 * Steers the NavMeshAgent m_Cl toward C_1 every frame. As this object's trigger enters colliders
 * named C1 to C4, it moves C_1 onto C_2, C_3, C_4 and then C_5, so C_1 is a goal that walks along
 * the route.
 */
using UnityEngine;


	public class CangLong : MonoBehaviour {
	public NavMeshAgent m_Cl;
	public Transform C_1;
	public Transform C_2;
	public Transform C_3;
	public Transform C_4;
	public Transform C_5;
	public Transform C_6;

	// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		m_Cl.SetDestination(C_1.position);
		}
		void OnTriggerEnter (Collider other_3)
	{
		if(other_3.name=="C1")
		{
			C_1.position=C_2.position;

			C_1.GetComponent<BoxCollider>().enabled=false;

		}
		if(other_3.name=="C2")
		{
			C_1.position=C_3.position;
			C_2.GetComponent<BoxCollider>().enabled=false;
		}
		if(other_3.name=="C3")
		{
			C_1.position=C_4.position;
			C_3.GetComponent<BoxCollider>().enabled=false;
		}
		if(other_3.name=="C4")
		{
			// The final step turns back on the three colliders that C1, C2 and C3 switched off one
			// by one.
			C_1.position=C_5.position;
			C_1.GetComponent<BoxCollider>().enabled=true;
			C_2.GetComponent<BoxCollider>().enabled=true;
			C_3.GetComponent<BoxCollider>().enabled=true;

		}
		



		}
}
