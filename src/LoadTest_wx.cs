/*
 * Loads a level from a downloaded asset bundle. messgae disables the colliders on Button0 to
 * Button11, takes the text after the first '?' as the URL, and starts LoadScene. LoadScene fetches
 * the bundle (cached, version 1) and then loads the level named in CJname. Meanwhile Update keeps
 * the screen awake, quits on Escape or Home, and mirrors download progress on the slider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class LoadTest_wx : MonoBehaviour {

 	private string stringToEdit;
 
    public UISlider progressBar;
    public UILabel lblStatus;
    private WWW download;
	public UILabel scta;
	public float unload;
    public string CJname;
		// Use this for initialization
	void Start () {
		CJname="dakaiyanjie";
		unload=0f;
	}
	
	// Update is called once per frame
	void Update () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
		{
			Application.Quit();
		}

		if (download != null && progressBar != null && !download.isDone)
		{
			progressBar.value = download.progress;
		}
	}
    void OnGUI()
    {
    }
	public void messgae(string str)
	{
		for(int i=0;i<12;i++)
		{
			GameObject.Find("Button"+i).GetComponent<BoxCollider>().enabled=false;
		}
		// For "x?y" the URL becomes "y".
		string[] parts = str.Split(new char[]{'?'});
		stringToEdit=parts[1];
		Debug.Log(stringToEdit);

		if(stringToEdit != null)
			
		{
			
			StartCoroutine(LoadScene());
			
		}

	}
	IEnumerator LoadScene()
	{
		// Assigning the shared download field here is what lets Update show its progress while
		// this coroutine waits.
		download= WWW.LoadFromCacheOrDownload(stringToEdit,1);
		
		yield return download;
		// A failed download has no bundle, so the level is not loaded.
		if (download.error != null)
		{
			Debug.Log(download.error);
			yield break;
		}
		AssetBundle bundle = download.assetBundle;
		Application.LoadLevelAsync(CJname);
	}
}
