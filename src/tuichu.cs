/*
 * On click, clears the asset cache and loads scene 1111.
 */
using UnityEngine;

public class tuichu : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
	void OnClick()
	{
		Caching.CleanCache();
		Application.LoadLevel("1111");
	}
}
