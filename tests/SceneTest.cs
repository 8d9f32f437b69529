using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine and builds its scene with these.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
	}

	protected static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static Component Add(GameObject go, Type type)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	protected static Transform Point(string name, float x, float y = 0, float z = 0)
	{
		Transform point = new GameObject(name).transform;
		point.position = new Vector3(x, y, z);
		return point;
	}

	/// <summary>
	/// The host's trigger message, from an inactive collider named zone that no ray or Find sees.
	/// </summary>
	protected static void Enter(Component script, string zone, string message = "OnTriggerEnter")
	{
		BoxCollider other = Add<BoxCollider>(zone);
		other.gameObject.SetActive(false);
		script.SendMessage(message, other);
	}

	protected static void RunTo(float time)
	{
		while (Time.time < time - 0.001f)
			Host.Frame(0.1f);
	}

	/// <summary>
	/// Runs frames until condition holds, at most limit seconds; the seconds it took.
	/// </summary>
	protected static float Until(Func<bool> condition, float limit)
	{
		float start = Time.time;
		while (!condition())
		{
			Host.Frame(0.1f);
			Assert.True(Time.time - start <= limit + 0.001f, "not within " + limit + " s");
		}
		return (float)Math.Round(Time.time - start, 2);
	}

	/// <summary>
	/// Sets a public field where the script has one.
	/// </summary>
	protected static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field)?.SetValue(target, value);
	}

	protected static object Get(object target, string field)
	{
		return target.GetType().GetField(field).GetValue(target);
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
