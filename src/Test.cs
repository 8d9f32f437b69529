/*
 * Quits the application when Escape or Home is pressed; messgae stores a passed string and writes
 * it to the log.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		//安卓返回键退出	
		if (Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Home)){
			Application.Quit();
		}
	}
	
	private string stringToEdit = "Please enter a string";

	
	void OnGUI()
	{
	}
	
	private void messgae(string str){
		stringToEdit = str;
		Debug.Log(stringToEdit);
	}
	
}
