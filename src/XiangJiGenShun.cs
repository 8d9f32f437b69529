/*
 * Selects a destination by gaze. Every frame it casts a ray from camera m_xiangji[m_int], and
 * while one of five named targets is hit it fills that target's slider at 0.4 per second. A full
 * slider shows m_game and progressBar, sets the static lock m_blo and starts a LoadScene
 * coroutine. That coroutine sets lighting, waits, swaps the hub for the chosen scene, restarts its
 * hoMove objects and disables this component. Looking elsewhere or hitting nothing resets the
 * sliders; FanHui later re-enables the component and calls Start.
 */
using UnityEngine;
using System.Collections;

public class XiangJiGenShun : MonoBehaviour
{
	public bool huifuxiangji;
	
	public GameObject[] m_xiangji;
	
	/// <summary>
	/// Static index into m_xiangji choosing the camera that casts the gaze ray; it is shared by
	/// every instance.
	/// </summary>
	public static int  m_int;
	
	/// <summary>
	/// Gaze indicators, each holding a UISlider: slot 0 goes with DiQiu, 1 with TianWangXing, 2
	/// with HuoXing, 3 with JinXing and 4 with ShuiXing, so Start needs at least five entries.
	/// </summary>
	public GameObject[] UI_JIndu;
	
	public bool m_floatm;
	
	public UISlider m_UISlider;
	
	private WWW download;
	
	public GameObject  m_jjjj;
	
	public UISlider progressBar;
	
	public  GameObject m_game;

	public GameObject m_Changjing1;
	
	public GameObject m_ZhuChangJing;
	
	public GameObject  m_UI;
	
	public GameObject m_ChangJing2;
	
	public GameObject m_ChangJing3;
	
	public GameObject m_ChangJing4;
	
	public GameObject m_ChangJing5;
	
	public static bool m_bool;
	
	/// <summary>
	/// Static load lock: set when a target's slider fills and cleared by YanShi2 1.5 s after Start;
	/// while true, target checks are skipped and progressBar fills.
	/// </summary>
	public static bool m_blo;
	
	public Transform m_W_1;
	
	public Transform m_W_2;
	
	public Transform m_W_3;
	
	public Transform m_W_4;
	
	public Transform m_W_5;

	public GameObject m_R1;
	
	public GameObject m_R2;
	
	public GameObject m_R3;
	
	public GameObject m_R4;
	
	public GameObject m_R5;
	
	public Material m_mang;
	
	public Material m_mang_1;
	
	public Material m_mang_2;
	
	public Material m_mang_3;
	
	public Material m_mang_4;
	
	public GameObject[] m_cj1;
	
	public GameObject[] m_cj2;
	
	public GameObject[] m_cj3;
	
	public GameObject[] m_cj4;
	
	public GameObject[] m_cj5;
	
	private bool m_blll;

	/// <summary>
	/// Public so FanHui can re-run it on return to the hub: it zeroes all five slot sliders and
	/// m_UISlider, then starts YanShi2 to release the lock.
	/// </summary>
	public void Start()
	{
		m_UISlider.value=0;
		
		UI_JIndu [1].GetComponent<UISlider>().value = 0;
		
		UI_JIndu [0].GetComponent<UISlider>().value = 0;
		
		UI_JIndu [2].GetComponent<UISlider>().value = 0;
		
		UI_JIndu [3].GetComponent<UISlider>().value = 0;
		
		UI_JIndu [4].GetComponent<UISlider>().value = 0;

		StartCoroutine("YanShi2");
		
		
	}
	void Update()
	{
		
		
		// The bar rises 0.4 per second, so it reaches 1 after 2.5 s, within the 5 s (or 3 s) wait
		// of the LoadScene coroutines.
		if(m_blo == true)	
		{
			progressBar.value+= Time.deltaTime * 0.4f;
			
		}
		
		// Only the first collider along the camera's forward axis is examined.
		Ray ray = new Ray (m_xiangji[m_int].transform.position,  m_xiangji[m_int].transform.forward);
		
		RaycastHit hit;
		
		
		
		
		if (Physics.Raycast (ray,out hit) ) 
		   
		{
			
			
			// Gated by the lock so a finished gaze cannot start a second load while one is
			// pending.
			if(m_blo == false)
			
			{
				
				
				
				
				
				print(hit.collider.gameObject.name);
				
				// DiQiu fills m_UISlider through OnSheXian; a hit on anything else hides slot 0
				// and zeroes m_UISlider, so the gaze must be unbroken.
				if(hit.collider.gameObject.name == "DiQiu")	
			{
				OnSheXian();
				
				
				
				// Exact equality with 1 means the slider must reach its maximum; at 0.4 per second
				// that takes about 2.5 s of steady gaze.
				if(m_UISlider.value==1)
				{
					
					m_game.SetActive(true);
					
					
		
					progressBar.gameObject.SetActive(true);
			
			
					UI_JIndu [0].SetActiveRecursively(false);
					
					
					// The lock is set before the coroutine starts so the next frame does not react
					// to the same hit.
					m_blo= true;
					
					StartCoroutine("LoadScene");
					
					
				}
				
				
				
			}
			else 
			{
				UI_JIndu [0].SetActiveRecursively(false);
		
				m_UISlider.value = 0;
				
				
			}
			
				// The next four targets repeat the DiQiu pattern with their own slot and
				// coroutine: TianWangXing uses slot 1 and LoadScene_1, HuoXing 2, JinXing 3,
				// ShuiXing 4; a hit on any other object hides and zeroes that slot.
				if(hit.collider.gameObject.name == "TianWangXing")	
			   {
				
				UI_JIndu [1].SetActiveRecursively(true);
				
				
				UI_JIndu [1].GetComponent<UISlider>().value += Time.deltaTime * 0.4f;
				
				if(UI_JIndu [1].GetComponent<UISlider>().value == 1)
					
				{
					
					
						
					
					m_game.SetActive(true);
					
					
		
					progressBar.gameObject.SetActive(true);
					
					
					UI_JIndu [1].SetActiveRecursively(false);
					
					
					m_blo= true;
					
					StartCoroutine("LoadScene_1");
					
					
				}
				
				
			}
			else if(hit.collider.gameObject.name != "TianWangXing")
				
				
			{
				
			   UI_JIndu [1].SetActiveRecursively(false);
			
				UI_JIndu [1].GetComponent<UISlider>().value = 0;
			}
			
			
			if(hit.collider.gameObject.name == "HuoXing")	
			   {
				
				UI_JIndu [2].SetActiveRecursively(true);
				
				
				UI_JIndu [2].GetComponent<UISlider>().value += Time.deltaTime * 0.4f;
				
				if(UI_JIndu [2].GetComponent<UISlider>().value == 1)
					
				{
					
					
						
					
					m_game.SetActive(true);
					
					
		
					progressBar.gameObject.SetActive(true);
					
					
					UI_JIndu [2].SetActiveRecursively(false);
					
					
					m_blo= true;
					
					StartCoroutine("LoadScene_2");
					
					
				}
				
				
			}
			else if(hit.collider.gameObject.name != "HuoXing")
				
				
			{
				
			   UI_JIndu [2].SetActiveRecursively(false);
			
				UI_JIndu [2].GetComponent<UISlider>().value = 0;
			}
			
			
			
			if(hit.collider.gameObject.name == "JinXing")	
			   {
				
				UI_JIndu [3].SetActiveRecursively(true);
				
				
				UI_JIndu [3].GetComponent<UISlider>().value += Time.deltaTime * 0.4f;
				
				if(UI_JIndu [3].GetComponent<UISlider>().value == 1)
					
				{
					
					
						
					
					m_game.SetActive(true);
					
					
		
					progressBar.gameObject.SetActive(true);
					
					
					UI_JIndu [3].SetActiveRecursively(false);
					
					
					m_blo= true;
					
					StartCoroutine("LoadScene_3");
					
					
				}
				
				
			}
			else if(hit.collider.gameObject.name != "JinXing")
				
				
			{
				
			   UI_JIndu [3].SetActiveRecursively(false);
			
				UI_JIndu [3].GetComponent<UISlider>().value = 0;
			}
			
			
			if(hit.collider.gameObject.name == "ShuiXing")	
			   {
				
				UI_JIndu [4].SetActiveRecursively(true);
				
				
				UI_JIndu [4].GetComponent<UISlider>().value += Time.deltaTime * 0.4f;
				
				if(UI_JIndu [4].GetComponent<UISlider>().value == 1)
					
				{
					
					
						
					
					m_game.SetActive(true);
					
					
		
					progressBar.gameObject.SetActive(true);
					
					
					UI_JIndu [4].SetActiveRecursively(false);
					
					
					m_blo= true;
					
					StartCoroutine("LoadScene_4");
					
					
				}
				
				
			}
			else if(hit.collider.gameObject.name != "ShuiXing")
				
				
			{
				
			   UI_JIndu [4].SetActiveRecursively(false);
			
				UI_JIndu [4].GetComponent<UISlider>().value = 0;
			}
			
			
			// A Quad hit sets the shared m_bool; this class only ever assigns it true.
			if(hit.collider.gameObject.name == "Quad")
			{
								
				m_bool = true;
				
			
			}
			
		}
		
		
		}
		else
		{
			// A ray that hits nothing is looking away too: every slider is hidden and reset.
			m_UISlider.value = 0;
			
			for(int i = 0; i < UI_JIndu.Length; i++)
			{
				UI_JIndu [i].SetActiveRecursively(false);
				
				UI_JIndu [i].GetComponent<UISlider>().value = 0;
			}
		}
	}
	
	
	/// <summary>
	/// Called each frame while DiQiu is hit: shows slot 0 and advances m_UISlider by 0.4 per
	/// second.
	/// </summary>
	void OnSheXian()
	{
					
		UI_JIndu [0].SetActiveRecursively(true);
		
			
				
		m_UISlider.value += Time.deltaTime * 0.4f;
		
	}
	
	/// <summary>
	/// Applies the scene's skybox, fog and ambient light and moves m_R1 to m_W_1 at once, so they
	/// are in place behind the load bar. After 5 s it hides the hub and load UI, shows m_Changjing1
	/// and restarts its four hoMove objects.
	/// </summary>
	IEnumerator LoadScene ()
	{
		RenderSettings.skybox = m_mang;	
		
		RenderSettings.fog = false;
		
		RenderSettings.ambientLight = new Color(0.38f, 0.40f, 0.41f, 1);
		
		m_R1.transform.position = m_W_1.position;
		
		
		yield return new WaitForSeconds (5); 
		
		m_ZhuChangJing.SetActive(false);
			
		m_game.SetActive(false);
		
		m_UI.SetActive(false);
			
		progressBar.gameObject.SetActive(false);
						
		m_Changjing1.SetActive(true);
		
		m_cj1 [0].GetComponent<hoMove>().Start();
		
		m_cj1 [1].GetComponent<hoMove>().Start();
		
		m_cj1 [2].GetComponent<hoMove>().Start();
		
		m_cj1 [3].GetComponent<hoMove>().Start();	
		
		// Disabling stops Update's gaze checks until FanHui enables the component again.
		GetComponent<XiangJiGenShun>().enabled = false;
	
		
	}
	
	/// <summary>
	/// Same sequence for m_ChangJing2, with m_mang_1, m_R2 moved to m_W_2, and six hoMove objects.
	/// </summary>
	IEnumerator LoadScene_1 ()
	{
		RenderSettings.skybox = m_mang_1;	
		
		
		
		RenderSettings.fog = false;
		
		RenderSettings.ambientLight = new Color(0.32f, 0.32f, 0.33f, 1);
		
		m_R2.transform.position = m_W_2.position;

		
		yield return new WaitForSeconds (5); 
		
		m_ZhuChangJing.SetActive(false);
			
		m_game.SetActive(false);
		
		m_UI.SetActive(false);
						
		progressBar.gameObject.SetActive(false);
						
		m_ChangJing2.SetActive(true);
		
		m_cj2 [0].GetComponent<hoMove>().Start();
		
		m_cj2 [1].GetComponent<hoMove>().Start();
		
		m_cj2 [2].GetComponent<hoMove>().Start();
		
		m_cj2 [3].GetComponent<hoMove>().Start();	
		
		m_cj2 [4].GetComponent<hoMove>().Start();
		
		m_cj2 [5].GetComponent<hoMove>().Start();
		
		GetComponent<XiangJiGenShun>().enabled = false;
	
		
	}
	
	/// <summary>
	/// Same sequence for m_ChangJing3, with m_mang_2 and m_R3 moved to m_W_3; two hoMove objects
	/// are restarted.
	/// </summary>
	IEnumerator LoadScene_2 ()
	{
		RenderSettings.skybox = m_mang_2;	
		
		RenderSettings.fog = false;
		
		RenderSettings.ambientLight = new Color(0.37f, 0.34f, 0.33f, 1);
		
		m_R3.transform.position = m_W_3.position;

		
		yield return new WaitForSeconds (5); 
		
		m_ZhuChangJing.SetActive(false);
			
		m_game.SetActive(false);
		
		m_UI.SetActive(false);
			
		progressBar.gameObject.SetActive(false);
						
		m_ChangJing3.SetActive(true);
		
		m_cj3 [0].GetComponent<hoMove>().Start();
		
		m_cj3 [1].GetComponent<hoMove>().Start();
		
		GetComponent<XiangJiGenShun>().enabled = false;
	
		
	}
	
	/// <summary>
	/// Same sequence for m_ChangJing4, with m_mang_3 and m_R4 moved to m_W_4; two hoMove objects
	/// are restarted.
	/// </summary>
	IEnumerator LoadScene_3 ()
	{
		RenderSettings.skybox = m_mang_3;	
		
		RenderSettings.fog = false;
		
							
		RenderSettings.ambientLight = new Color(0.29f, 0.35f, 0.38f, 1);
		
		m_R4.transform.position = m_W_4.position;

		
		yield return new WaitForSeconds (5); 
		
		m_ZhuChangJing.SetActive(false);
			
		m_game.SetActive(false);
		
		m_UI.SetActive(false);
			
		progressBar.gameObject.SetActive(false);
						
		m_ChangJing4.SetActive(true);
		
		m_cj4[0].GetComponent<hoMove>().Start();
		
		m_cj4[1].GetComponent<hoMove>().Start();
		
		GetComponent<XiangJiGenShun>().enabled = false;
	
		
	}
	
	/// <summary>
	/// Unlike the others, it turns fog on, waits 3 s instead of 5, and restarts eight hoMove
	/// objects in m_cj5.
	/// </summary>
	IEnumerator LoadScene_4 ()
	{
		RenderSettings.skybox = m_mang_4;	
		
		RenderSettings.fog = true;
		
		RenderSettings.ambientLight = new Color(0.23f, 0.21f, 0.23f, 1);
		
		
		m_R5.transform.position = m_W_5.position;
		
	
		
		yield return new WaitForSeconds (3); 
		
		m_game.SetActive(false);
		
		m_ZhuChangJing.SetActive(false);
			
		m_UI.SetActive(false);
						
		progressBar.gameObject.SetActive(false);
						
		m_ChangJing5.SetActive(true);
		
		m_cj5[0].GetComponent<hoMove>().Start();
		
		m_cj5[1].GetComponent<hoMove>().Start();
		
		m_cj5[2].GetComponent<hoMove>().Start();
		
		m_cj5[3].GetComponent<hoMove>().Start();
		
		m_cj5[4].GetComponent<hoMove>().Start();
		
		m_cj5[5].GetComponent<hoMove>().Start();
		
		m_cj5[6].GetComponent<hoMove>().Start();
		
		m_cj5[7].GetComponent<hoMove>().Start();
		
		GetComponent<XiangJiGenShun>().enabled = false;
	
		
	}
	
	/// <summary>
	/// Keeps gaze input locked for 1.5 seconds after Start so the slider does not fill at once,
	/// then empties the load bar, which fills while the lock holds, for the next load.
	/// </summary>
	IEnumerator YanShi2()
	{
		yield return new WaitForSeconds (1.5f); 
		
		m_blo = false;
		
		progressBar.value = 0;
		
	}
	
}
