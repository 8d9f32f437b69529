using UnityEngine;



public class appquit_wx : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	//按钮响应
	private void OnClick()
	{
		
		// Deletes all cached bundles, so the next load downloads them again.
		Caching.CleanCache();
		
		Application.LoadLevel("1111");
		
		returnapp.callios();
		
		Application.Quit();
		
	}

}
