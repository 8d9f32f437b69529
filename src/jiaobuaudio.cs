using UnityEngine;
using System.Collections;

public class jiaobuaudio : MonoBehaviour {
public GameObject feilong;
	// Use this for initialization
	void Start () {
		StartCoroutine(feilongchuxian());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator feilongchuxian()
	{
		// feilong appears one second after this script starts, so it should start out inactive.
		yield return new WaitForSeconds(1);
		feilong.SetActiveRecursively(true);
	}
}
