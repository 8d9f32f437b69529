/*
 * Enables m_aud for 5 s after a random wait of 6 to 14 s, then pauses 5 s and calls Start to
 * repeat the cycle.
 */
using UnityEngine;
using System.Collections;

public class JiaoSheng : MonoBehaviour {

		
		public AudioSource m_aud;
		
		
		void Start () {
			
			StartCoroutine("JiaoSheng_1");
		}
		

		
		
		void Update () 
		
		{
			
			


			
		}
		
   IEnumerator JiaoSheng_1 ()
		{
			
			int wait = Random.Range(6, 15);
			
			yield return new WaitForSeconds (wait); 
			
			m_aud.enabled = true;

			yield return new WaitForSeconds (5); 
			
			 m_aud.enabled = false;
			 
			yield return new WaitForSeconds (5); 
			
			Start();
			
		}
}
