/*
 * Keeps the NavMeshAgent YL_1 heading for m_trager every frame. It moves m_trager onto m_trager_1
 * to m_trager_4 when this object's trigger enters colliders named 2_1 to 2_4.
 */
using UnityEngine;

public class YLF : MonoBehaviour {
	public Transform m_trager;
	public Transform m_trager_1;
	public Transform m_trager_2;
	public Transform m_trager_3;
	public Transform m_trager_4;
	public NavMeshAgent YL_1;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	 YL_1.SetDestination(m_trager.position);
	}
	void OnTriggerEnter (Collider other_1)
	{
		// No collider is switched off here, so entering the same trigger again repeats its move.
		if(other_1.name=="2_1")
		{
			m_trager.position=m_trager_1.position;
		}
		if(other_1.name=="2_2")
		{
			m_trager.position=m_trager_2.position;	
		}
		if(other_1.name=="2_3")
		{
			m_trager.position=m_trager_3.position;	
		}
		if(other_1.name=="2_4")
		{
			m_trager.position=m_trager_4.position;
		}

		
	}

}
