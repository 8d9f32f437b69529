/*
 * At start, sets every assigned camera to the width/height aspect (854/480 by default), skipping
 * empty array slots.
 */
using UnityEngine;

public class ScreenAdaptation : MonoBehaviour {

	
	public Camera[] cameras;

	public float width = 854f;
	public float height = 480f;


	// Use this for initialization
	void Start () {
		foreach(Camera go in cameras)
		{
			if(go!=null)
			{
				go.aspect=width/height;
			}
		}
	}
}
