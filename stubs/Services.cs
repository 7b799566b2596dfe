// Stand-in for the Unity engine's time, scenes, screen, input, GUI, resources, saved preferences
// and ray casts, not the engine. The host (the example, the tests) sets the input values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public sealed class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static int frameCount;
	}

	public sealed class Application
	{
		public static int loadedLevel = -1;
		public static string loadedLevelName;

		/// <summary>The host's scene loader, called with the level's index (-1 for a name) and name.</summary>
		public static Action<int, string> sceneLoader;

		public static void LoadLevel(int index) { Load(index, null); }

		public static void LoadLevel(string name) { Load(-1, name); }

		/// <summary>Ends every object of the current scene, records the level, then lets the host build it.</summary>
		static void Load(int index, string name)
		{
			// Every object is destroyed at once here, before the host builds the new level. The
			// engine loads the level at the end of the frame, so the old objects live until then.
			foreach (GameObject go in Engine.scene.ToArray()) Engine.DestroyNow(go);
			loadedLevel = index;
			loadedLevelName = name;
			if (sceneLoader != null) sceneLoader(index, name);
		}
	}

	public sealed class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static float sleepTimeout;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Touch(int fingerId, TouchPhase phase, Vector2 position) { this.fingerId = fingerId; this.phase = phase; this.position = position; }

		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode { None, C, M }

	public sealed class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public enum EventType { MouseDown, MouseUp, MouseDrag }

	public sealed class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;

		/// <summary>
		/// Always true here, even for events that are not mouse events. The engine gives true only
		/// for mouse events.
		/// </summary>
		public bool isMouse { get { return true; } }
	}

	public sealed class GUIStyle { }

	public class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void DrawTexture(Rect position, Texture image) { }

		public static void Label(Rect position, string text, GUIStyle style) { }

		/// <summary>A press or drag inside the rect, in GUI coordinates through the matrix, sets the value in proportion.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Event e = Event.current;
			if (e == null || (e.type != EventType.MouseDown && e.type != EventType.MouseDrag)) return value;
			Vector3 p = matrix.inverse.MultiplyPoint(new Vector3(e.mousePosition.x, e.mousePosition.y, 0f));
			if (p.x < position.x || p.x > position.x + position.width || p.y < position.y || p.y > position.y + position.height) return value;
			return Mathf.Lerp(leftValue, rightValue, (p.x - position.x) / position.width);
		}
	}

	/// <summary>Returns what the host registered under a path, or a blank placeholder of the type asked for.</summary>
	public sealed class Resources
	{
		public static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> blanks = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }

		public static Object Load(string path, Type type)
		{
			Object found;
			if (registry.TryGetValue(path, out found)) {
				if (type == typeof(Transform) && found is GameObject) return ((GameObject)found).transform;
				if (type == typeof(GameObject) && found is Component) return ((Component)found).gameObject;
				return found;
			}
			// A path the host did not register gives a cached blank object here. The engine's
			// Resources.Load gives null for a path it cannot find.
			bool tree = type == typeof(GameObject) || type == typeof(Transform);
			string key = (tree ? "tree:" : type.Name + ":") + path;
			if (!blanks.TryGetValue(key, out found)) {
				string last = path.Substring(path.LastIndexOf('/') + 1);
				found = tree ? Host.Asset(() => new GameObject(last)) : (Object)Activator.CreateInstance(type, true);
				found.name = last;
				blanks[key] = found;
			}
			return type == typeof(Transform) ? ((GameObject)found).transform : found;
		}

		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Saved values, kept in a file so that they outlive the process. Int and float values are kept apart.</summary>
	public sealed class PlayerPrefs
	{
		/// <summary>The file's path: PLAYERPREFS_PATH, else playerprefs.txt in the working folder.</summary>
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";
		static Dictionary<string, int> ints;
		static Dictionary<string, float> floats;
		static string loadedFrom;

		static void Load()
		{
			if (loadedFrom == path) return;
			loadedFrom = path;
			ints = new Dictionary<string, int>();
			floats = new Dictionary<string, float>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] f = line.Split('\t');
				if (f.Length != 3) continue;
				if (f[0] == "i") ints[f[1]] = int.Parse(f[2], CultureInfo.InvariantCulture);
				else floats[f[1]] = float.Parse(f[2], CultureInfo.InvariantCulture);
			}
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> p in ints) lines.Add("i\t" + p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture));
			foreach (KeyValuePair<string, float> p in floats) lines.Add("f\t" + p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture));
			// The file is rewritten on every Set and on DeleteAll. The engine keeps changes in
			// memory until PlayerPrefs.Save is called or the application quits.
			File.WriteAllLines(path, lines);
		}

		public static int GetInt(string key) { Load(); int v; return ints.TryGetValue(key, out v) ? v : 0; }

		public static float GetFloat(string key) { Load(); float v; return floats.TryGetValue(key, out v) ? v : 0f; }

		public static void SetInt(string key, int value) { Load(); ints[key] = value; Save(); }

		public static void SetFloat(string key, float value) { Load(); floats[key] = value; Save(); }

		public static void DeleteAll() { Load(); ints.Clear(); floats.Clear(); Save(); }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Physics
	{
		/// <summary>The height of the stage's floor, on which a CharacterController stands.</summary>
		public static float groundLevel;

		/// <summary>Hits colliders as boxes around their transforms (position, scale), nearest first.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.scene.ToArray()) {
				if (!go.active || go.destroyed) continue;
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					if (col == null || !col.enabled) continue;
					float t;
					if (HitBox(ray, go.transform.position, go.transform.lossyScale, out t) && t <= distance && t < best) {
						best = t;
						hitInfo.collider = col;
						hitInfo.distance = t;
					}
				}
			}
			return hitInfo.collider != null;
		}

		static bool HitBox(Ray ray, Vector3 center, Vector3 size, out float hit)
		{
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { center.x, center.y, center.z };
			float[] h = { Math.Abs(size.x) / 2f, Math.Abs(size.y) / 2f, Math.Abs(size.z) / 2f };
			hit = 0f;
			for (int i = 0; i < 3; i++) {
				float lo = c[i] - h[i], hi = c[i] + h[i];
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < lo || o[i] > hi) return false;
					continue;
				}
				float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			// A ray that starts inside a box hits it at distance 0 here. The engine's ray casts do
			// not hit a collider that contains the ray's origin.
			hit = near;
			return true;
		}
	}
}
