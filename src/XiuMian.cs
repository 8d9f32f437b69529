using UnityEngine;

public class XiuMian : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		// Reapplied every frame to keep the screen awake.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}


}
