/*
 * Drives a NavMeshAgent along a waypoint loop and stages an encounter with m_RenWu. Update steers
 * the agent to targer each frame, and trigger hits on WeiZhi_1 to WeiZhi_5 move targer between
 * waypoints. Touching PengZhuang hides the character and attaches it and the camera to this
 * object, and JieShuLiuLan restores them.
 */
using UnityEngine;
using System.Collections;

public class XunLu : MonoBehaviour {
	
	//巡路器
	public NavMeshAgent m_Player;
   	public Transform    targer;
	
	public Transform targer_1;
	
	public Transform targer_2;
	
	public Transform targer_3;
	
	public Transform targer_4;
	
	//碰撞人物流览
	public GameObject m_RenWu;
	
	public GameObject m_Plan;
	
	public GameObject m_XiangJi;
	
	public GameObject m_PengZhuangTi;
	
	public GameObject m_ChangjING3;

	public Camera m_mac;
	private bool m_bool = false;
	
	void Start () {
		
		
		
	}
	
	void Update ()     {
			
		 
        m_Player.SetDestination(targer.position);	
		
		// Chase runs within 30 units, only outside an encounter and while the PengZhuangTi box
		// collider is enabled; speed rises to 8.
		if(Vector3.Distance(m_Player.gameObject.transform.position , m_RenWu.transform.position) <30 && m_bool == false && m_PengZhuangTi.GetComponent<BoxCollider>().enabled == true)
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
 			targer.position =targer_1.transform.position;	
			
		}
		
		if(other.name == "WeiZhi_2")
		{
 			targer.position = targer_2.transform.position;	
			
		}
		
		if(other.name == "WeiZhi_3")
		{
 			targer.position = targer_3.transform.position;
			
	
			
		}
		
		if(other.name == "WeiZhi_4")
		{
 			targer.position = targer_4.transform.position;
			
		}
		
		// WeiZhi_5 sends the agent back to targer_1, closing the loop.
		if(other.name == "WeiZhi_5")
		{
			targer.position =targer_1.transform.position;	
			
		}
		
		if(other.name == "PengZhuang")
			
		{
			m_bool = true;
			
			m_RenWu.SetActive(false);
			
			targer.position = targer_4.transform.position;
			
			m_Plan.GetComponent<followmove>().enabled = false;
			
			m_RenWu.transform.parent = transform ;
			
			m_mac.transform.parent = transform ;
			
			m_mac.transform.position = m_XiangJi.transform.position ;
		
			StartCoroutine("JieShuLiuLan");
			
			m_PengZhuangTi.GetComponent<BoxCollider>().enabled = false;

		}
	}
	
	/// <summary>
	/// After 20 s it returns the character and camera to m_ChangjING3 and resumes walking at speed
	/// 2. After 60 s more it clears m_bool and re-enables the collider, so the next chase can begin
	/// 80 s after an encounter.
	/// </summary>
	IEnumerator JieShuLiuLan ()
	{
		
		
		yield return new WaitForSeconds (20); 
		
		m_mac.transform.position = m_RenWu.transform.position;
		
		m_RenWu.transform.parent = m_ChangjING3.transform;
		
		m_RenWu.SetActive(true);
		
		m_mac.transform.parent = m_ChangjING3.transform;
		 
		 m_Plan.GetComponent<followmove>().enabled = true;
		 
		 m_Player.animation.Play("zou");
		 
		 m_Player.speed = 2;
		
		yield return new WaitForSeconds (60); 
		
		m_bool = false;
		
		m_PengZhuangTi.GetComponent<BoxCollider>().enabled = true;
	}
}
