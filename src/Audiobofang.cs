using UnityEngine;

public class Audiobofang : MonoBehaviour {
	public AudioClip otheraudio;
	// Use this for initialization
	void Start () {
		// Replaces any clip set in the Inspector, so otheraudio plays from Start.
		audio.clip = otheraudio;
		audio.Play();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
