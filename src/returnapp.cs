/*
 * Declares callios as an external function linked in-process through DllImport "__Internal".
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class returnapp : MonoBehaviour 
{

	[DllImport("__Internal")]  

	public static extern void callios();
		

	// Use this for initialization
	
	
	void Start () {
	
	}
	
	
}
