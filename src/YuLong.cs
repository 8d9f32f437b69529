/*
 * Steers m_YL toward Y_1 every frame. As this object's trigger enters colliders named Y_1 to Y_4,
 * matched by name, it moves Y_1 to Y_2, Y_3, Y_4 and then Y_5.
 */
using UnityEngine;


	public class YuLong : MonoBehaviour {
	public NavMeshAgent m_YL;
	public Transform Y_1;
	public Transform Y_2;
	public Transform Y_3;
	public Transform Y_4;
	public Transform Y_5;
	public Transform Y_6;
	public Transform Y_7;

	// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		m_YL.SetDestination(Y_1.position);
		
		}
		void OnTriggerEnter (Collider other_2)
	{
		if(other_2.name=="Y_1")
		{
			Y_1.position=Y_2.position;
			Y_1.GetComponent<BoxCollider>().enabled=false;

		}
		if(other_2.name=="Y_2")
		{
			Y_1.position=Y_3.position;
			Y_2.GetComponent<BoxCollider>().enabled=false;
		}
		if(other_2.name=="Y_3")
		{
			Y_1.position=Y_4.position;
			Y_3.GetComponent<BoxCollider>().enabled=false;
		}
		if(other_2.name=="Y_4")
		{
			// Y_4 closes the loop by turning back on the colliders on Y_1, Y_2 and Y_3 that the
			// earlier steps switched off.
			Y_1.position=Y_5.position;
			Y_1.GetComponent<BoxCollider>().enabled=true;
			Y_2.GetComponent<BoxCollider>().enabled=true;
			Y_3.GetComponent<BoxCollider>().enabled=true;

		}
		



		}
}
