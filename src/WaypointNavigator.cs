using UnityEngine;

public class WaypointNavigator : MonoBehaviour {
	public NavMeshAgent Agent;
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The destination is re-sent each frame, so a new target takes effect on the next frame.
		Agent.SetDestination (target.position);
	
	}
}
