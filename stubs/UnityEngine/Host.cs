// Stand-in for the Unity engine (UnityEngine): the player loop, coroutines, time, input, the
// application, downloads and the cache, plus the host side (Host) with which a program or a test
// runs frames, presses keys and starts over. Not the engine; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace UnityEngine
{
	/// <summary>
	/// The host's part: runs frames and holds every object and running routine.
	/// </summary>
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public object wait;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static double now;
		static int frame;

		/// <summary>
		/// Starts over: no objects, routines, input, downloads or cache, time 0, no level loaded.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			WWW.loading.Clear();
			Caching.bundles.Clear();
			Input.Clear();
			now = 0;
			frame = 0;
			Time.time = Time.fixedTime = Time.deltaTime = 0;
			Application.loadedLevelName = null;
			Application.hasQuit = false;
			Screen.sleepTimeout = 0;
			RenderSettings.skybox = null;
			RenderSettings.fog = false;
			RenderSettings.ambientLight = new Color();
		}

		/// <summary>
		/// One frame: time moves on, downloads go on, new behaviours start, then FixedUpdate and
		/// Update run on every enabled behaviour of an active object, then due routines resume.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.time = Time.fixedTime = (float)now;
			Time.deltaTime = deltaTime;
			WWW.Advance();
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component component in go.components)
					if (component is MonoBehaviour)
						behaviours.Add((MonoBehaviour)component);
			foreach (string message in new[] { "Start", "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in behaviours)
				{
					if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy || !behaviour.gameObject.components.Contains(behaviour))
						continue;
					if (message == "Start")
					{
						if (behaviour.started)
							continue;
						behaviour.started = true;
					}
					Call(behaviour, message, null);
				}
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.frame < frame && Due(routine))
					Resume(routine);
			Input.Clear();
		}

		/// <summary>
		/// Runs frames of deltaTime until seconds have passed.
		/// </summary>
		public static void Run(float seconds, float deltaTime = 0.1f)
		{
			for (int i = (int)Math.Round(seconds / deltaTime); i > 0; i--)
				Frame(deltaTime);
		}

		/// <summary>
		/// Down in the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void Press(string button)
		{
			Input.buttonsDown.Add(button);
		}

		/// <summary>
		/// Up in the next frame.
		/// </summary>
		public static void Release(string button)
		{
			Input.buttonsUp.Add(button);
		}

		static bool Due(Routine routine)
		{
			WWW download = routine.wait as WWW;
			return download != null ? download.isDone : now >= routine.until - 1e-6;
		}

		internal static void Start(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.wait = routine.body.Current;
			routine.frame = frame;
			WaitForSeconds wait = routine.wait as WaitForSeconds;
			routine.until = now + (wait != null ? wait.seconds : 0);
		}

		/// <summary>
		/// Calls the named method, private or public, with value where it takes one; null where
		/// the component has no such method.
		/// </summary>
		internal static object Call(Component target, string methodName, object value)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (method.Name == methodName && method.GetParameters().Length <= 1)
						return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			return null;
		}

		/// <summary>
		/// "__Internal" is the app that embeds the player: the iOS app's stand-in, libiosapp.so,
		/// built beside this assembly.
		/// </summary>
		[ModuleInitializer]
		internal static void ResolveInternal()
		{
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
				name == "__Internal" ? NativeLibrary.Load(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "libiosapp.so")) : IntPtr.Zero;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27,
		Home = 278
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsUp = new HashSet<string>();

		internal static void Clear()
		{
			keysDown.Clear();
			buttonsDown.Clear();
			buttonsUp.Clear();
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonsDown.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return buttonsUp.Contains(buttonName);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	/// <summary>
	/// Loading a level or quitting only records it, and says so on the console.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool hasQuit { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("Application: level " + name + " loaded");
		}

		public static void LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
		}

		public static void Quit()
		{
			hasQuit = true;
			Console.WriteLine("Application: quit");
		}
	}

	public static class Caching
	{
		internal static readonly Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();

		public static bool IsVersionCached(string url, int version)
		{
			return bundles.ContainsKey(url + "#" + version);
		}

		public static void CleanCache()
		{
			bundles.Clear();
			Console.WriteLine("Caching: cache cleared");
		}
	}

	public class AssetBundle
	{
		public readonly byte[] bytes;

		internal AssetBundle(byte[] bytes)
		{
			this.bytes = bytes;
		}
	}

	/// <summary>
	/// A download from a file:// URL or a path, ChunkSize bytes a frame; a cached or failed one is
	/// done at once.
	/// </summary>
	public class WWW
	{
		public const int ChunkSize = 16384;
		internal static readonly List<WWW> loading = new List<WWW>();
		readonly string key;
		readonly byte[] bytes;
		int received;

		WWW(string url, int version)
		{
			key = url + "#" + version;
			if (Caching.bundles.TryGetValue(key, out bytes))
				received = bytes.Length;
			else
			{
				string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
				if (!File.Exists(path))
				{
					error = "Couldn't open file " + path;
					bytes = new byte[0];
					return;
				}
				bytes = File.ReadAllBytes(path);
				loading.Add(this);
			}
		}

		/// <summary>
		/// Null, or why the download failed: then it is done with no bundle.
		/// </summary>
		public readonly string error;

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url, version);
		}

		public bool isDone { get { return received == bytes.Length; } }
		public float progress { get { return bytes.Length == 0 ? 1 : (float)received / bytes.Length; } }
		public AssetBundle assetBundle { get { return isDone && error == null ? new AssetBundle(bytes) : null; } }

		internal static void Advance()
		{
			foreach (WWW download in loading.ToArray())
			{
				download.received = Math.Min(download.bytes.Length, download.received + ChunkSize);
				if (download.isDone)
				{
					Caching.bundles[download.key] = download.bytes;
					loading.Remove(download);
				}
			}
		}
	}
}
