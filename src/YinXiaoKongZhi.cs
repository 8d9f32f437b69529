using UnityEngine;
using System.Collections;

public class YinXiaoKongZhi : MonoBehaviour {
	public AudioSource M_Source;
	int m_int;
	int m_int_1;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine("YinXiao");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Calling Start at the end begins the next cycle, so the on/off loop never stops.
	/// </summary>
	IEnumerator YinXiao()
	{
		// The integer Range excludes its max, so each wait is 6 to 14 s.
		m_int = Random.Range(6,15);
		yield return new WaitForSeconds(m_int);
		M_Source.enabled =  false;
		m_int_1 = Random.Range(6,15);
		yield return new WaitForSeconds(m_int_1);
		M_Source.enabled =  true;
		Start();
	}
}
