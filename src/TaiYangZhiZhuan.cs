using UnityEngine;

public class TaiYangZhiZhuan : MonoBehaviour {
	
	public float m_float;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// m_float is degrees per second around world-up; 36 makes a full turn in 10 seconds.
		transform.Rotate (Vector3.up, m_float * Time.deltaTime);
	
	}
}
