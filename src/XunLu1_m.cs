/*
 * Steers the NavMeshAgent m_Player by moving the shared transform targer. Update resends the agent
 * to targer while the agent is enabled, and OnTriggerEnter steps targer through targer_1..targer_8
 * as colliders named WeiZhi_1..WeiZhi_8 are entered; WeiZhi_9 disables the agent. Near m_RenWu,
 * the agent is sent to it at speed 8. Entering PengZhuang hides m_RenWu, parents it and the camera
 * under this object and starts JieShuLiuLan. After 75 s, that coroutine moves the camera to
 * m_RenWu, detaches both to the scene root and re-enables targer's collider; after another 60 s it
 * clears m_bool and the colliders.
 */
using UnityEngine;
using System.Collections;

public class XunLu1_m : MonoBehaviour {
	public NavMeshAgent m_Player;
	public Transform targer;
	public Transform targer_1;
	public Transform targer_2;
	public Transform targer_3;
	public Transform targer_4;
	public Transform targer_5;
	public Transform targer_6;
	public Transform targer_7;
	public Transform targer_8;
	public Transform targer_9;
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
		if(m_Player.enabled == true)
		{
			m_Player.SetDestination(targer.position);
		}
		// The distance must be strictly under 30 units; the agent is enabled before targer moves,
		// and the new path is sent on the next Update.
		if(Vector3.Distance(m_Player.gameObject.transform.position,m_RenWu.transform.position)<30 && m_bool == false && m_PengZhuangTi.GetComponent<BoxCollider>().enabled == true )
		{
			m_Player.enabled = true;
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
			targer.gameObject.GetComponent<BoxCollider>().enabled = false;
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
			targer.position = targer_5.transform.position;
		}
		else if(other.name == "WeiZhi_6")
		{
			targer.position = targer_6.transform.position;
		}
		else if(other.name == "WeiZhi_7")
		{
			targer.position = targer_7.transform.position;
		}
		else if(other.name == "WeiZhi_8")
		{
			targer.position = targer_8.transform.position;
		}
		else if(other.name == "WeiZhi_9")
		{
			m_Player.gameObject.animation.Play("xiuxian");
			m_Player.enabled = false;
		}
		else if(other.name == "PengZhuang")
		{
			// This flag and the collider switch-off at the end of this branch both keep Update's
			// approach check off until JieShuLiuLan ends.
			m_bool = true;
			m_RenWu.SetActive(false);
			targer.position = targer_9.transform.position;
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
		yield return new WaitForSeconds(75);
		m_Player.gameObject.GetComponent<BoxCollider>().enabled = false;
		m_mac.transform.position = m_RenWu.transform.position;
		// A null parent puts m_RenWu, and below it the camera, back at the scene root.
		m_RenWu.transform.parent = null;
		m_RenWu.SetActive(true);
		m_mac.transform.parent = null;
		m_Plan.GetComponent<followmove>().enabled = true;
		m_Player.animation.Play("xiuxian");
		// Re-enabled before the second wait, so the collider is back 75 s after contact, 60 s
		// before m_bool clears.
		targer.gameObject.GetComponent<BoxCollider>().enabled = true;
		yield return new WaitForSeconds(60);
		m_bool = false;
		m_Player.gameObject.GetComponent<BoxCollider>().enabled = true;
		m_PengZhuangTi.GetComponent<BoxCollider>().enabled = true;
	}
}
