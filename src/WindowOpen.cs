/*
 * When an object named Sphere1 to Sphere5 enters the trigger, plays the enter clip, then one
 * second later switches to the matching otherClip entry (Sphere1 uses index 0).
 */
using UnityEngine;
using System.Collections;

public class WindowOpen : MonoBehaviour {	
	public bool[] TriggeredFlags;
	public GameObject[] windowEx;
	public AudioClip[] otherClip;
	public AudioClip enter;

	void Update () {	
	}

	void OnTriggerEnter(Collider other) {
		switch (other.name) {
		case "Sphere1":
			audio.clip = enter;
			audio.Play();
			StartCoroutine(readinfor(otherClip[0]));
			break;	
		case "Sphere2":
			audio.clip = enter;
			audio.Play();
			StartCoroutine(readinfor(otherClip[1]));
			break;	
		case "Sphere3":
			audio.clip = enter;
			audio.Play();
			StartCoroutine(readinfor(otherClip[2]));
			break;	
		case "Sphere4":
			audio.clip = enter;
			audio.Play();
			StartCoroutine(readinfor(otherClip[3]));
			break;	
		case "Sphere5":
			audio.clip = enter;
			audio.Play();
			StartCoroutine(readinfor(otherClip[4]));
			break;	
		}
	}

	/// <summary>
	/// Reuses the one AudioSource, so Play here cuts off the enter clip if it is still sounding.
	/// </summary>
	IEnumerator readinfor(AudioClip M)
	{
		yield return new WaitForSeconds(1f);
		audio.clip = M;
		audio.Play();

	}
}
