// Stand-in for hoMove, a waypoint mover, written from its caller: walks its waypoints through
// the iTween stand-in; see README.
using System.Collections;
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 5;

	/// <summary>
	/// Restarts the walk from the first point.
	/// </summary>
	public void Start()
	{
		transform.position = waypoints[0].position;
		Hashtable args = new Hashtable();
		args.Add("path", waypoints);
		args.Add("speed", speed);
		iTween.MoveTo(gameObject, args);
	}
}
