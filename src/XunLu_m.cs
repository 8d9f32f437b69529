/*
 * Sends the NavMeshAgent m_Player every frame, with no enabled check, to the shared transform
 * targer. OnTriggerEnter moves targer through targer_1..targer_4, and WeiZhi_5 points it back at
 * targer_1, so the route loops. Within 30 units of m_RenWu, the agent is sent to it at speed 8.
 * Entering PengZhuang hides m_RenWu, parents it and the camera under this object, heads to
 * targer_4 and starts JieShuLiuLan. After 20 s, the coroutine detaches them, plays zou and sets
 * speed 2; after 60 s more it re-arms the approach.
 */
using UnityEngine;
using System.Collections;

public class XunLu_m : MonoBehaviour {
	public NavMeshAgent m_Player;
	public Transform targer;
	public Transform targer_1;
	public Transform targer_2;
	public Transform targer_3;
	public Transform targer_4;
	public GameObject m_RenWu;
	public GameObject m_Plan;
	public GameObject m_XiangJi;
	public GameObject m_PengZhuangTi;
	public Camera m_mac;
	bool m_bool = false;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		m_Player.SetDestination(targer.position);
		if(Vector3.Distance(m_Player.gameObject.transform.position,m_RenWu.transform.position)<30 && m_bool == false && m_PengZhuangTi.GetComponent<BoxCollider>().enabled == true )
		{
			targer.position = m_RenWu.transform.position;
			m_Player.animation.Play("pao");
			m_Player.speed = 8;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "WeiZhi_1")
		{
			targer.position = targer_1.transform.position;
		}
		else if(other.name == "WeiZhi_2")
		{
			targer.position = targer_2.transform.position;
		}
		else if(other.name == "WeiZhi_3")
		{
			targer.position = targer_3.transform.position;
		}
		else if(other.name == "WeiZhi_4")
		{
			targer.position = targer_4.transform.position;
		}
		else if(other.name == "WeiZhi_5")
		{
			// Loops the route back to the first waypoint.
			targer.position = targer_1.transform.position;
		}
		else if(other.name == "PengZhuang")
		{
			m_bool = true;
			m_RenWu.SetActive(false);
			targer.position = targer_4.transform.position;
			m_Plan.GetComponent<followmove>().enabled = false;
			m_RenWu.transform.parent = this.transform;
			m_mac.transform.parent = this.transform;
			m_mac.transform.position = m_XiangJi.transform.position;
			StartCoroutine("JieShuLiuLan");
			m_PengZhuangTi.GetComponent<BoxCollider>().enabled = false;
		}
	}
	IEnumerator JieShuLiuLan()
	{
		// 80 s in total pass from contact until m_bool clears and the approach can repeat.
		yield return new WaitForSeconds(20);
		m_mac.transform.position = m_RenWu.transform.position;
		m_RenWu.transform.parent = null;
		m_RenWu.SetActive(true);
		m_mac.transform.parent = null;
		m_Plan.GetComponent<followmove>().enabled = true;
		m_Player.animation.Play("zou");
		m_Player.speed = 2;
		yield return new WaitForSeconds(60);
		m_bool = false;
		m_PengZhuangTi.GetComponent<BoxCollider>().enabled = true;
	}
}
