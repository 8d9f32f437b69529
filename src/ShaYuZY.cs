/*
 * Steers M_1 toward m_S1 every frame. It moves m_S1 to m_S2, m_S3 and then m_S4 as this object's
 * trigger enters colliders named S1, S2 and S3.
 */
using UnityEngine;


	public class ShaYuZY : MonoBehaviour {
	public NavMeshAgent M_1;
	public Transform m_S1;
	public Transform m_S2;
	public Transform m_S3;
	public Transform m_S4;
	// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
			M_1.SetDestination(m_S1.position);
		}
		void OnTriggerEnter (Collider other_8)
	{
		if(other_8.name=="S1")
		{
			m_S1.position=m_S2.position;
			m_S1.GetComponent<BoxCollider>().enabled=false;

		}
		if(other_8.name=="S2")
		{
			m_S1.position=m_S3.position;
		}
		if(other_8.name=="S3")
		{
			m_S1.position=m_S4.position;
			// S3 switches back on the collider on m_S1 that S1 switched off.
			m_S1.GetComponent<BoxCollider>().enabled=true;
		}


		}
}
