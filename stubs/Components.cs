// Stand-in for the Unity engine's built-in components and assets, not the engine.
// Nothing is drawn or heard: these keep the state that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public sealed class AudioClip : Object { }

	public sealed class Mesh : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material(), new Material() };

		/// <summary>
		/// Unity's renderer.material hands out a copy of the shared material on first use; this
		/// stub returns the stored first material as is, with no copy made.
		/// </summary>
		public Material material { get { return mats[0]; } set { mats[0] = value; } }

		public Material[] materials { get { return mats; } }

		internal override void Copied(Dictionary<Object, Object> map)
		{
			mats = Array.ConvertAll(mats, m => m == null ? null : (Material)m.ShallowCopy());
		}
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public float characterSize = 1f;
	}

	/// <summary>Plays no sound.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() { }

		public void Stop() { }

		public void PlayOneShot(AudioClip oneShot) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	/// <summary>Moves its transform; the floor of the stage is the plane y = Physics.groundLevel.</summary>
	public sealed class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		/// <summary>
		/// Unity's Move sweeps against colliders and returns CollisionFlags; this stub returns
		/// nothing and stops only at the ground plane.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= Physics.groundLevel;
			if (isGrounded) p.y = Physics.groundLevel;
			transform.position = p;
		}
	}

	public class ControllerColliderHit
	{
		public ControllerColliderHit(Collider collider, Vector3 normal) { this.collider = collider; this.normal = normal; }

		public Collider collider { get; private set; }
		public Vector3 normal { get; private set; }
	}

	public sealed class Rigidbody : Component
	{
		/// <summary>
		/// The body is empty here, so the force is ignored; Unity would push the body.
		/// </summary>
		public void AddForce(Vector3 force) { }
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		Matrix4x4? projection;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					// Unity's Camera.main takes only an enabled camera with the tag; this stub
					// ignores enabled.
					Camera c = (Camera)go.GetComponent(typeof(Camera));
					if (c != null) return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); } }

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projection.HasValue) return projection.Value;
				Matrix4x4 m = new Matrix4x4();
				float n = nearClipPlane, f = farClipPlane;
				m[0, 0] = 1f / (TanHalf * Aspect);
				m[1, 1] = 1f / TanHalf;
				m[2, 2] = -(f + n) / (f - n);
				m[2, 3] = -2f * f * n / (f - n);
				m[3, 2] = -1f;
				return m;
			}
			set { projection = value; }
		}

		/// <summary>Camera space looks down -z, as in the engine.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 flip = Matrix4x4.identity;
				flip[2, 2] = -1f;
				return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			}
		}

		/// <summary>A perspective ray from the camera through the screen point (origin bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = p.x / Screen.width * 2f - 1f, ny = p.y / Screen.height * 2f - 1f;
			Vector3 local = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float nx = v.x / v.z / (TanHalf * Aspect), ny = v.y / v.z / TanHalf;
			return new Vector3((nx + 1f) / 2f * Screen.width, (ny + 1f) / 2f * Screen.height, v.z);
		}
	}

	public sealed class AnimationEvent
	{
		public string functionName;
		public float time;
		public int intParameter;
	}

	public sealed class AnimationClip : Object
	{
		public float length;
		internal List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}

	public sealed class AnimationState : TrackedReference
	{
		public AnimationClip clip;
		public float time;
		internal bool playing;

		public float length { get { return clip.length; } }
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	/// <summary>
	/// Plays clips by name in scaled time and sends each event that a clip passes to its object.
	/// A name with no clip plays a blank clip of length 0.
	/// </summary>
	public sealed class Animation : Behaviour
	{
		public AnimationClip clip;
		/// <summary>Plays the default clip when the object wakes. Off unless the host's asset has it on.</summary>
		public bool playAutomatically;
		bool autoPlayed;
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<string> queue = new List<string>();

		public void AddClip(AnimationClip newClip, string newName)
		{
			newClip.name = newName;
			clips[newName] = newClip;
			if (clip == null) clip = newClip;
		}

		/// <summary>
		/// Unity gives null for a state name with no clip; this stub makes and keeps a blank state
		/// instead.
		/// </summary>
		public AnimationState this[string stateName]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(stateName, out s)) {
					AnimationClip c;
					if (!clips.TryGetValue(stateName, out c)) c = new AnimationClip { name = stateName };
					states[stateName] = s = new AnimationState { clip = c };
				}
				return s;
			}
		}

		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string animation)
		{
			foreach (AnimationState s in states.Values) s.playing = false;
			queue.Clear();
			AnimationState state = this[animation];
			state.time = 0f;
			state.playing = true;
			Fire(state, -1f, 0f);
			return true;
		}

		/// <summary>
		/// Unity blends over fadeLength; this stub ignores it and switches at once through Play.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers); }

		public AnimationState PlayQueued(string animation, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) Play(animation);
			else queue.Add(animation);
			return this[animation];
		}

		public void Stop(string animation) { this[animation].playing = false; }

		public bool IsPlaying(string animation)
		{
			AnimationState s;
			return states.TryGetValue(animation, out s) && s.playing;
		}

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }

		void Fire(AnimationState s, float from, float to)
		{
			foreach (AnimationEvent e in s.clip.events.ToArray())
				if (e.time > from && e.time <= to) SendMessage(e.functionName, e.intParameter);
		}

		internal void AutoPlay()
		{
			if (!playAutomatically || autoPlayed || clip == null) return;
			autoPlayed = true;
			Play();
		}

		internal void Advance(float dt)
		{
			foreach (AnimationState s in new List<AnimationState>(states.Values)) {
				if (!s.playing) continue;
				float from = s.time;
				s.time = Math.Min(s.time + dt, s.length);
				if (s.time > from) Fire(s, from, s.time);
				if (s.time >= s.length) s.playing = false;
			}
			if (!isPlaying && queue.Count > 0) {
				string next = queue[0];
				queue.RemoveAt(0);
				List<string> rest = new List<string>(queue);
				Play(next);
				queue.AddRange(rest);
			}
		}

		internal override void Copied(Dictionary<Object, Object> map)
		{
			clips = new Dictionary<string, AnimationClip>(clips);
			states = new Dictionary<string, AnimationState>();
			queue = new List<string>();
			autoPlayed = false;
		}
	}
}
