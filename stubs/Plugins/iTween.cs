// Stand-in for iTween, the tweening library, with the calls that the project's scripts make,
// written from those callers: each moves or turns the object over the following frames, linearly.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	readonly List<Vector3> path = new List<Vector3>();
	float speed;
	bool orienttopath;
	Quaternion fromRotation, toRotation;
	float turnTime, turned;

	static iTween On(GameObject target)
	{
		iTween tween = target.GetComponent<iTween>();
		return tween != null ? tween : target.AddComponent<iTween>();
	}

	/// <summary>
	/// From where the object is along the points of "path" at "speed", facing along it with
	/// "orienttopath"; replaces the running move.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = On(target);
		tween.path.Clear();
		foreach (Transform point in (Transform[])args["path"])
			tween.path.Add(point.position);
		tween.speed = (float)args["speed"];
		tween.orienttopath = args.ContainsKey("orienttopath") && (bool)args["orienttopath"];
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = On(target);
		tween.path.Clear();
		tween.path.Add(position);
		tween.speed = Vector3.Distance(target.transform.position, position) / time;
		tween.orienttopath = false;
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		iTween tween = On(target);
		tween.fromRotation = target.transform.rotation;
		tween.toRotation = Quaternion.Euler(rotation.x, rotation.y, rotation.z);
		tween.turnTime = time;
		tween.turned = 0;
	}

	/// <summary>
	/// Stops every move and turn of the object.
	/// </summary>
	public static void Stop(GameObject target)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween != null)
			Destroy(tween);
	}

	void Update()
	{
		float step = speed * Time.deltaTime;
		while (path.Count > 0 && step > 0)
		{
			Vector3 leg = path[0] - transform.position;
			float length = leg.magnitude;
			if (orienttopath && length > 0)
				transform.eulerAngles = new Vector3(-(float)System.Math.Asin(leg.y / length) * 57.29578f, (float)System.Math.Atan2(leg.x, leg.z) * 57.29578f, 0);
			if (length > step)
			{
				transform.position += leg * (step / length);
				break;
			}
			transform.position = path[0];
			path.RemoveAt(0);
			step -= length;
		}
		if (turned < turnTime)
		{
			turned += Time.deltaTime;
			transform.rotation = Quaternion.Slerp(fromRotation, toRotation, turned / turnTime);
		}
	}
}
