using UnityEngine;

public class XiuMian : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		// A value of -1 equals SleepTimeout.NeverSleep. It is reapplied every frame to keep the
		// screen awake.
		Screen.sleepTimeout = -1;

	}


}
