// Stand-in for the Unity engine (UnityEngine): the built-in components and assets that the
// project's scripts use, as plain state holders. No rendering, audio, animation or path finding.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Set by the host.
		/// </summary>
		public bool isGrounded { get; set; }

		public void Move(Vector3 motion)
		{
			// Moves by the whole motion with no collision, unlike Unity's CharacterController,
			// which stops at colliders.
			transform.position += motion;
		}
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				// An unknown name gives a new empty state in this stub, where Unity gives null.
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation, float fadeLength = 0.3f)
		{
			// Switches at once and ignores fadeLength, where Unity fades over that time.
			playing = animation;
		}

		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			this[animation].weight = targetWeight;
		}
	}

	public class AnimationState
	{
		public float normalizedTime { get; set; }
		public float weight { get; set; }
	}

	public class AnimationClip : Object
	{
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// The triggers set, in order, for the host.
		/// </summary>
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
		public Color color { get; set; } = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Camera : Behaviour
	{
		public float aspect { get; set; }
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
		public float speed { get; set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
		public static bool fog { get; set; }
		public static Color ambientLight { get; set; }
	}
}
