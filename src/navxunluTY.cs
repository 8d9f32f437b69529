using UnityEngine;

/// <summary>
/// Sends the agent toward target again every frame, so it follows target as it moves.
/// </summary>
public class navxunluTY : MonoBehaviour {

	public  NavMeshAgent klm;
	
	public Transform target;
	
	
	void Start () {
	
	}
	
	// Update is called once per frame
	
	
	void Update () {
		
		klm.SetDestination(target.position);

	}
}
