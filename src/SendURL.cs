/*
 * On click, stores CESHIURL in Recived.CJname, then passes myURL to Recived.messgae.
 */
using UnityEngine;

public class SendURL : MonoBehaviour
{

		public LoadTest_wx Recived;
	
		public string myURL;

		public string CCCC;
	
		public string CESHIURL;
	
	
		void Start ()
		{
		
		}
	
	
		void Update ()
		{
	
		}
	
	 
		void OnClick ()

		{
		
			Recived.CJname = CESHIURL;
			
			Recived.messgae(myURL);
		} 
}
