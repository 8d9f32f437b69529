/*
 * Switches from the current scene back to the hub scene when an object named Cylinder enters this
 * trigger. LoadScenexx shows m_Gamex and zeroes the camera's load bar. After 2.8 s it hides
 * m_Gamex and shows m_ZhuChangJing. After a short pause it re-enables XiangJiGenShun, hides its
 * bar, deactivates m_DangQianChangJing, shows its UI and calls its Start to re-arm gaze selection.
 */
using UnityEngine;
using System.Collections;

public class FanHui : MonoBehaviour 
{
	//返回
	public GameObject m_Gamex;
	
	public GameObject m_ZhuChangJing;
	
	public GameObject m_DangQianChangJing;
	
	public GameObject m_ZhuXiangJi;
	
	//返回
	private bool m_lolol = false;
	
	
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Cylinder" )
		{
			m_Gamex.SetActive(true);
			
			StartCoroutine("LoadScenexx");
		}
	}
	
	//返回
	IEnumerator LoadScenexx ()
	{
		m_ZhuXiangJi.GetComponent<XiangJiGenShun>().progressBar.value = 0;
		
		yield return new WaitForSeconds (2.8f); 
			
		m_Gamex.SetActive(false);
		
		m_ZhuChangJing.SetActive(true);
		
		// A 0.1 s delay lets the hub scene activate before the camera script is re-enabled and
		// restarted.
		yield return new WaitForSeconds (0.1f);
		
		m_ZhuXiangJi.GetComponent<XiangJiGenShun>().enabled = true;
		
		m_ZhuXiangJi.GetComponent<XiangJiGenShun>().progressBar.gameObject.SetActive(false);
		
		m_DangQianChangJing.SetActive(false);
		
		m_ZhuXiangJi.GetComponent<XiangJiGenShun>().m_UI.SetActive(true);
		
	    m_ZhuXiangJi.GetComponent<XiangJiGenShun>().Start();
		
		
	}
}
