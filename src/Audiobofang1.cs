/*
 * Replays otheraudio forever after random 5 to 15 second waits and keeps the screen awake.
 */
using UnityEngine;
using System.Collections;

public class Audiobofang1 : MonoBehaviour {
	public AudioClip otheraudio;
	public float radoint;
	// Use this for initialization
	void Start () {
        StartCoroutine(runaway(radoint));
	}
	
	// Update is called once per frame
	void Update () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void radointNM()
	{
		radoint = Random.Range (5f, 15f);
	}
	IEnumerator runaway(float i)
	{
		radointNM();
		// Waits the delay drawn one round earlier; the first wait uses radoint's inspector value.
		yield return new WaitForSeconds(i);
		audio.clip = otheraudio;
		audio.Play();
		StartCoroutine(runaway(radoint));
        
	}
}
