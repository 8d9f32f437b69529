/*
 * Plays m_audi or m_audi_0 at random. Start picks m_int as 1 or 2, since the integer upper bound 3
 * is excluded, and runs JiaoSheng. JiaoSheng waits 13 to 17 s, plays that clip, and after 2 s
 * calls Start to pick again.
 */
using UnityEngine;
using System.Collections;

public class JiaoShengShuiJi : MonoBehaviour
{
	public AudioSource m_YinXiao;
	
	public AudioClip m_audi;
	
	public AudioClip m_audi_0;
	
	private int m_int;
	
	
	void Start () 
	{
		
		m_int = Random.Range(1,3);
		
		StartCoroutine("JiaoSheng");
	}
	
	
	void Update () 
	{
	
	}
	
	
	
	IEnumerator JiaoSheng ()
	{
			
		int wait = Random.Range(13, 18);
			
		yield return new WaitForSeconds (wait); 
		
		print(m_int);
		
		if(m_int == 1)
			
		{
			m_YinXiao.clip = m_audi;
			
			m_YinXiao.Play();
		}
		
		if(m_int == 2)
			
		{
			m_YinXiao.clip = m_audi_0;
			
			m_YinXiao.Play();
		}
			

			yield return new WaitForSeconds (2); 
				
				
			Start();
			
		}
}
