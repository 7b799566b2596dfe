// Stand-in for the Unity engine's player loop, not the engine: the scene, messages, coroutines,
// Instantiate and Destroy. Host is the part that a host program (the example, the tests) calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Exceptions thrown by scripts during frames and messages; the engine logs them and goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		/// <summary>Steps the given number of frames of dt seconds each.</summary>
		public static void Step(int frames = 1, float dt = 1f / 60f)
		{
			for (int i = 0; i < frames; i++) Engine.Frame(dt);
		}

		/// <summary>Builds an asset, such as a prefab: objects made inside are not in the scene and do not wake.</summary>
		public static T Asset<T>(Func<T> build)
		{
			bool was = Engine.buildingAsset;
			Engine.buildingAsset = true;
			try { return build(); } finally { Engine.buildingAsset = was; }
		}

		/// <summary>Delivers one mouse event at a screen point: OnGUI runs once with it as Event.current.</summary>
		public static void Mouse(EventType type, Vector2 screenPoint)
		{
			Input.mousePosition = new Vector3(screenPoint.x, screenPoint.y, 0f);
			Event.current = new Event { type = type, mousePosition = new Vector2(screenPoint.x, Screen.height - screenPoint.y) };
			Engine.CallAll("OnGUI");
			Event.current = null;
		}

		/// <summary>A press and a release at a screen point, each followed by a frame.</summary>
		public static void Tap(Vector2 screenPoint)
		{
			Mouse(EventType.MouseDown, screenPoint);
			Step();
			Mouse(EventType.MouseUp, screenPoint);
			Step();
		}

		/// <summary>Ends the scene and clears time, input and registered resources.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Engine.scene.ToArray()) Engine.DestroyNow(go);
			Engine.scene.Clear();
			Engine.destroyQueue.Clear();
			Engine.coroutines.Clear();
			Engine.fixedTime = 0f;
			errors.Clear();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			Input.acceleration = Vector3.zero;
			Input.mousePosition = Vector3.zero;
			Input.touches = new Touch[0];
			Resources.registry.Clear();
			Application.loadedLevel = -1;
			Application.loadedLevelName = null;
			Application.sceneLoader = null;
		}
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool buildingAsset;
		internal static float fixedTime;
		const float FixedStep = 0.02f;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static void Frame(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			StartPending();
			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (fixedTime >= FixedStep - 1e-5f) {
				fixedTime -= FixedStep;
				Time.deltaTime = FixedStep;
				CallAll("FixedUpdate");
			}
			Time.deltaTime = frameDelta;
			StartPending();
			// Unity follows Update with LateUpdate each frame; this stub never calls LateUpdate.
			CallAll("Update");
			foreach (Coroutine c in coroutines.ToArray()) Resume(c);
			coroutines.RemoveAll(c => c.done);
			foreach (GameObject go in scene.ToArray())
				if (go.active && !go.destroyed)
					foreach (Component c in go.components.ToArray())
						if (c is Animation && !c.destroyed) Guard(() => ((Animation)c).Advance(Time.deltaTime));
			EndOfFrame();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in scene.ToArray())
				if (go.active && !go.destroyed)
					foreach (Component c in go.components.ToArray()) {
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && b.enabled && !b.destroyed && b.awoken && go.active && !go.destroyed) yield return b;
					}
		}

		static void StartPending()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
		}

		internal static void CallAll(string method)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started || method == "OnGUI") Call(b, method);
		}

		static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = Find(b.GetType(), method, 0);
			if (m == null) return;
			Guard(() => {
				IEnumerator routine = m.Invoke(b, null) as IEnumerator;
				if (routine != null) StartCoroutine(b, routine);
			});
		}

		static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e) {
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Host.errors.Add(inner);
				Console.Error.WriteLine(inner);
			}
		}

		/// <summary>A method of any visibility, declared on the type or a base, taking the given number of parameters (-1: any).</summary>
		static MethodInfo Find(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (parameters < 0 || m.GetParameters().Length == parameters)) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>
		/// Unity follows Awake with OnEnable; this stub calls only Awake.
		/// </summary>
		internal static void Wake(GameObject go)
		{
			if (go.asset || go.destroyed) return;
			foreach (Component c in go.components.ToArray()) {
				if (c is Animation && go.active) ((Animation)c).AutoPlay();
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.awoken || !go.active) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		/// <summary>Every component that has the method receives it; an IEnumerator result starts a coroutine.</summary>
		internal static void Send(GameObject go, string name, object value, bool hasValue)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				MethodInfo m = Find(c.GetType(), name, hasValue ? 1 : 0) ?? Find(c.GetType(), name, -1);
				if (m == null || c.destroyed) continue;
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = null;
				if (ps.Length == 1) {
					Type pt = ps[0].ParameterType;
					object v = value;
					if (v != null && !pt.IsInstanceOfType(v) && v is IConvertible && !pt.IsEnum) v = Convert.ChangeType(v, pt);
					else if (v == null && pt.IsValueType) v = Activator.CreateInstance(pt);
					args = new object[] { v };
				} else if (ps.Length > 1) continue;
				object result;
				try { result = m.Invoke(c, args); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
				IEnumerator routine = result as IEnumerator;
				if (routine != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, routine);
			}
			// Unity's SendMessage logs an error when nothing receives it; this stub only prints a
			// line and adds nothing to Host.errors.
			if (!received) Console.WriteLine("SendMessage " + name + " has no receiver on " + go.name);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		/// <summary>Runs a coroutine to its next yield and records what it waits for.</summary>
		static void Advance(Coroutine c)
		{
			c.waitFor = null;
			c.wait = 0f;
			c.frame = Time.frameCount;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch { c.done = true; throw; }
			if (!more) { c.done = true; return; }
			object y = c.routine.Current;
			if (y is WaitForSeconds) c.wait = ((WaitForSeconds)y).seconds;
			else if (y is Coroutine) c.waitFor = (Coroutine)y;
		}

		static void Resume(Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed || c.owner.gameObject.destroyed || !c.owner.gameObject.active) { c.done = true; return; }
			if (c.frame == Time.frameCount) return;
			if (c.waitFor != null && !c.waitFor.done) return;
			if (c.wait > 0f) {
				c.wait -= Time.deltaTime;
				if (c.wait > 1e-5f) return;
			}
			Guard(() => Advance(c));
		}

		static void EndOfFrame()
		{
			List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();
			for (int i = destroyQueue.Count - 1; i >= 0; i--) {
				KeyValuePair<Object, float> d = destroyQueue[i];
				float left = d.Value - Time.deltaTime;
				if (d.Value <= 0f || left <= 1e-5f) { due.Add(d); destroyQueue.RemoveAt(i); }
				else destroyQueue[i] = new KeyValuePair<Object, float>(d.Key, left);
			}
			foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
		}

		/// <summary>
		/// Unity sends OnDisable and OnDestroy to a destroyed object's behaviours; this stub
		/// removes and marks them without calling either.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			Component component = obj as Component;
			if (component is Transform) obj = component.gameObject;
			else if (component != null) {
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) { obj.destroyed = true; return; }
			Transform t = go.transform;
			if (t.parentTransform != null) t.parentTransform.children.Remove(t);
			t.parentTransform = null;
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			scene.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) MarkDestroyed(child.gameObject);
		}

		/// <summary>
		/// Copies the subtree of the original's object with copies of its components. Fields are copied,
		/// and a reference into the copied subtree is moved to the copy. The copy wakes at once.
		/// </summary>
		internal static Object Clone(Object original, Action<Transform> place)
		{
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) {
				Object asset = original.ShallowCopy();
				asset.destroyed = false;
				return asset;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> sources = new List<GameObject>();
			Collect(source, sources);
			foreach (GameObject g in sources) {
				GameObject copy = (GameObject)RuntimeHelpers.GetUninitializedObject(typeof(GameObject));
				CopyFields(g, copy, typeof(GameObject), null);
				map[g] = copy;
				foreach (Component c in g.components)
					map[c] = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
			}
			foreach (GameObject g in sources) {
				GameObject copy = (GameObject)map[g];
				copy.asset = false;
				copy.destroyed = false;
				copy.components = g.components.ConvertAll(c => (Component)map[c]);
				foreach (Component c in g.components) {
					Component cc = (Component)map[c];
					CopyFields(c, cc, c.GetType(), map);
					cc.owner = copy;
					cc.destroyed = false;
					MonoBehaviour b = cc as MonoBehaviour;
					if (b != null) b.awoken = b.started = false;
				}
				foreach (Component c in copy.components) c.Copied(map);
				scene.Add(copy);
			}
			GameObject root = (GameObject)map[source];
			root.name = source.name + "(Clone)";
			if (place != null) place(root.transform);
			foreach (GameObject g in sources) Wake((GameObject)map[g]);
			return map[original];
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform c in go.transform.children) if (!c.destroyed) Collect(c.gameObject, into);
		}

		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(from);
					if (map != null) v = Remap(v, map);
					f.SetValue(to, v);
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			Object mapped;
			if (o != null) return map.TryGetValue(o, out mapped) ? mapped : v;
			System.Array array = v as System.Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
				System.Array copy = (System.Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return v;
		}
	}
}
