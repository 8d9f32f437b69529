/*
 * Moves four named flying objects around closed loops of six waypoints each. When one of them
 * enters a waypoint trigger from its own set, the next waypoint in that set is looked up by name
 * and given to the WaypointNavigator on the same object, which steers its NavMeshAgent there. The
 * sixth waypoint leads back to the first. Triggers from other sets or with other names are
 * ignored.
 */
using UnityEngine;

public class moveAI : MonoBehaviour {
	/// <summary>
	/// Set to the next waypoint on each matching trigger, then passed to the navigator.
	/// </summary>
	public Transform first_wx;

	void Start () {	
	}
	
	void Update () {	
	}

	void OnTriggerEnter(Collider other) {
		// The object's own name picks the waypoint set it follows, e.g. FlyingBB0 reacts only to
		// TMB1 through TMB6.
		if(gameObject.name.Equals("YL_ALL@FlyingBB0"))
		{
			switch(other.name)
			{
			case "TMB1":
				// GameObject.Find returns null when no active object has this name, so a missing
				// or inactive waypoint makes .transform throw.
				first_wx=GameObject.Find("TMB2").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMB2":
				first_wx=GameObject.Find("TMB3").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMB3":
				first_wx=GameObject.Find("TMB4").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMB4":
				first_wx=GameObject.Find("TMB5").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMB5":
				first_wx=GameObject.Find("TMB6").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			// Wraps around, so the object loops from TMB1 through TMB6 and back to TMB1 without
			// end.
			case "TMB6":
				first_wx=GameObject.Find("TMB1").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			}
		}
		// Same pattern for the TMBB set; names are compared exactly, so TMBB1 never matches the
		// TMB cases above.
		if(gameObject.name.Equals("YL_ALL@FlyingBB1"))
		{
			switch(other.name)
			{
			case "TMBB1":
				first_wx=GameObject.Find("TMBB2").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBB2":
				first_wx=GameObject.Find("TMBB3").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBB3":
				first_wx=GameObject.Find("TMBB4").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBB4":
				first_wx=GameObject.Find("TMBB5").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBB5":
				first_wx=GameObject.Find("TMBB6").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBB6":
				first_wx=GameObject.Find("TMBB1").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			}
		}
		
		// Same pattern for FlyingBB2 with the TMBV waypoints.
		if(gameObject.name.Equals("YL_ALL@FlyingBB2"))
		{
			switch(other.name)
			{
			case "TMBV1":
				first_wx=GameObject.Find("TMBV2").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBV2":
				first_wx=GameObject.Find("TMBV3").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBV3":
				first_wx=GameObject.Find("TMBV4").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBV4":
				first_wx=GameObject.Find("TMBV5").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBV5":
				first_wx=GameObject.Find("TMBV6").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBV6":
				first_wx=GameObject.Find("TMBV1").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			}
		}
		// Same pattern for FlyingBB3 with the TMBF waypoints.
		if(gameObject.name.Equals("YL_ALL@FlyingBB3"))
		{
			switch(other.name)
			{
			case "TMBF1":
				first_wx=GameObject.Find("TMBF2").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBF2":
				first_wx=GameObject.Find("TMBF3").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBF3":
				first_wx=GameObject.Find("TMBF4").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBF4":
				first_wx=GameObject.Find("TMBF5").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBF5":
				first_wx=GameObject.Find("TMBF6").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			case "TMBF6":
				first_wx=GameObject.Find("TMBF1").transform;		
				GetComponent<WaypointNavigator>().target=first_wx;
				break;
			}
		}
	}   
	
}
