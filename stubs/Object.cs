// Stand-in for the Unity engine's objects, game objects and components, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>A destroyed object equals null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>Takes effect at the end of the frame, or after t seconds of scaled time.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, t));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.scene)
				if (go.active && !go.destroyed)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public static Object Instantiate(Object original) { return Engine.Clone(original, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, (Transform t) => { t.position = position; t.rotation = rotation; });
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset;
		bool isActive = true;
		string objectTag = "Untagged";

		/// <summary>Joins the scene, or becomes an asset inside Host.Asset.</summary>
		public GameObject(string name)
		{
			this.name = name;
			asset = Engine.buildingAsset;
			AddComponent(typeof(Transform));
			if (!asset) Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public string tag
		{
			get { return objectTag; }
			// Any string is accepted as a tag here. The engine throws when the tag is not defined
			// in its tag list.
			set { objectTag = value; }
		}

		/// <summary>The object's own flag; the first activation wakes its components.</summary>
		public bool active
		{
			get { return isActive; }
			set
			{
				isActive = value;
				if (value) Engine.Wake(this);
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (isActive && !asset) Engine.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}

		/// <summary>
		/// The shortcut properties below add the component when it is missing, so they never give
		/// null. The engine's gameObject.animation, audio and the rest give null in that case.
		/// </summary>
		internal T Shortcut<T>() where T : Component { return (T)GetComponent(typeof(T)) ?? AddComponent<T>(); }

		public Animation animation { get { return Shortcut<Animation>(); } }
		public AudioSource audio { get { return Shortcut<AudioSource>(); } }
		public Camera camera { get { return Shortcut<Camera>(); } }
		public Collider collider { get { return Shortcut<Collider>(); } }
		public Renderer renderer { get { return Shortcut<Renderer>(); } }
		public Rigidbody rigidbody { get { return Shortcut<Rigidbody>(); } }

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false); }

		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true); }

		/// <summary>Finds an active object by name, or by a path of names.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.scene.ToArray()) {
				if (!go.isActive || go.destroyed || go.name != parts[0]) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
				if (t != null && t.gameObject.isActive) return t.gameObject;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.FindAll(go => go.isActive && !go.destroyed && go.objectTag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		/// <summary>
		/// Only the getter is overridden here, so setting a component's name writes the base Object
		/// field, and this getter never reads that field. The engine's setter renames the game
		/// object.
		/// </summary>
		public override string name { get { return owner.name; } }

		public string tag { get { return owner.tag; } }

		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public Camera camera { get { return owner.camera; } }
		public Collider collider { get { return owner.collider; } }
		public Renderer renderer { get { return owner.renderer; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }

		/// <summary>Called on a copy after Instantiate copied its fields; engine components fix their own state here.</summary>
		internal virtual void Copied(Dictionary<Object, Object> map) { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		/// <summary>
		/// Writes to the console here. The engine's print sends the message to its log through
		/// Debug.Log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine; yielding it waits until it has finished.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal float wait;
		internal Coroutine waitFor;
		internal int frame;
	}

	public class TrackedReference { }
}
