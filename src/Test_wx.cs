using UnityEngine;
using System.Collections;

public class Test_wx : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		//安卓返回键退出	
		if (Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Home)){
			Application.Quit();
		}
		
		if (download != null && progressBar != null)
		{
			// The bar is only updated while unfinished; after isDone it keeps the last value read.
			if (download.isDone == false)
			{
				progressBar.value = download.progress;
			}
		}
		
	}
	
	private string stringToEdit;
	public  UISlider progressBar;
	public UILabel lblStatus;
	
	void OnGUI()
	{
		
		
	}
	
	//返回字符串
	private void messgae(string str){
		stringToEdit = str;
		Debug.Log(stringToEdit);
		// A null string starts no load, so the progress bar stays idle.
		if(stringToEdit!=null){
			StartCoroutine(LoadScene());
			
		}
	}
	
	private WWW download;
	//加载资源
	IEnumerator LoadScene()
	{

		//下载
		download = WWW.LoadFromCacheOrDownload(stringToEdit, 1);
		// The version is fixed at 1, so a bundle already cached for this URL is reused rather than
		// downloaded again.
		yield return download;
		// A failed download has no bundle, so the level is not loaded.
		if (download.error != null)
		{
			Debug.Log(download.error);
			yield break;
		}
		//安卓下新建AssetBundle，磁盘下载
		AssetBundle bundle = download.assetBundle; 
		
		Application.LoadLevelAsync("dakaiyanjie");
		
	}						

}
