/*
 * Spins the object each frame by planetRotation degrees per second, using the transform cached in
 * Start.
 */
using UnityEngine;

public class SU_Planet : MonoBehaviour {
	
	public Vector3 planetRotation;
	
	private Transform _cacheTransform;
	
	void Start () {
	
		_cacheTransform = transform;
	
	}
	
	// Update is called once per frame
	void Update () {
			
	if (_cacheTransform != null)
		_cacheTransform.Rotate(planetRotation * Time.deltaTime);
}
}
