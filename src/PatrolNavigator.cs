using UnityEngine;

public class PatrolNavigator : MonoBehaviour {
	public NavMeshAgent agent;
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-aims every frame, so a changed target takes effect at once. target must be assigned.
		agent.SetDestination(target.position);
	}
}
