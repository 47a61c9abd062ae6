// Stand-in for the Unity engine's player loop, scene loading, messages, coroutines and trigger
// contacts. The host (example/ and tests/) registers scene builders, runs frames and gives input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using OnePF;

namespace UnityEngine {
	public static class Engine {
		/// <summary>
		/// Time.time advances a fixed 1/30 s per Frame here, unlike Unity, where it follows the
		/// real frame time.
		/// </summary>
		public const float FrameTime = 1f / 30;
		// Two colliders closer than this touch.
		public const float Reach = 0.5f;
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;
		static int frame;
		static bool loading;
		static List<MonoBehaviour> toWake = new List<MonoBehaviour>();
		static List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int after;
		}

		public static bool Quit { get; internal set; }
		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.ints; } }

		#region Host

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		// The host's own load of a scene, at once.
		public static void Load(string name) {
			Application.LoadLevel(name);
			if (pendingLevel != null) LoadPending();
			DestroyDue();
		}

		public static void Press(KeyCode key) { pressed.Add(key); }
		public static void Touch(float x) { Input.held = new[] { new Touch { position = new Vector2(x, Screen.height / 2) } }; }
		public static void Lift() { Input.held = new Touch[0]; }
		public static void Pause(bool paused) {
			foreach (var g in objects.ToArray()) Send(g, "OnApplicationPause", paused, false);
		}

		public static void Reset() {
			foreach (var g in objects.ToArray()) DestroyNow(g);
			scenes.Clear(); doomed.Clear(); routines.Clear(); touching.Clear(); pressed.Clear(); toWake.Clear();
			pendingLevel = null; frame = 0; Time.time = 0; Quit = false;
			Input.down.Clear(); Lift();
			Application.loadedLevelName = null;
			PlayerPrefs.ints.Clear();
			Social.activated = false; Social.progress.Clear(); Social.scores.Clear();
			Advertisement.ready = false;
			OpenIAB.paid.Clear();
			RenderSettings.skybox = null;
			Application.targetFrameRate = 0;
			QualitySettings.shadowDistance = 0;
			GUI.color = new Color(1, 1, 1, 1);
		}

		public static void Frame() {
			frame++;
			Time.time = frame * FrameTime;
			Input.down = pressed;
			pressed = new HashSet<KeyCode>();
			foreach (var b in Live()) if (!b.started && Runs(b)) {
				b.started = true;
				Callback(b, "Start");
			}
			// FixedUpdate runs exactly once per Frame here, unlike Unity, which runs it zero or
			// more times per frame to keep a fixed timestep.
			Each("FixedUpdate");
			Contacts();
			Each("Update");
			foreach (var r in routines.ToArray()) {
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (frame >= r.after && Time.time >= r.until - 0.0001f && !Step(r)) routines.Remove(r);
			}
			Each("OnGUI");
			DestroyDue();
			if (pendingLevel != null) {
				LoadPending();
				DestroyDue();
			}
		}

		#endregion

		#region Objects

		// The components of type T on those of the objects that are active.
		static List<T> OnActive<T>(IEnumerable<GameObject> among) {
			return among.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}
		static List<MonoBehaviour> Live() { return OnActive<MonoBehaviour>(objects); }
		static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }
		static void Each(string callback) {
			foreach (var b in Live()) if (b.started && Runs(b)) Callback(b, callback);
		}
		static IEnumerable<GameObject> Tree(GameObject g) {
			return new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));
		}

		// Awake once, then OnEnable, when a behaviour first runs on an active object; a scene being
		// built wakes all of its behaviours once it is complete.
		internal static void Wake(MonoBehaviour b) {
			if (loading) {
				toWake.Add(b);
				return;
			}
			if (!b.awake) {
				b.awake = true;
				Callback(b, "Awake");
			}
			if (b.enabled) Callback(b, "OnEnable");
		}
		internal static void Toggle(GameObject g, bool on) {
			if (!g.activeInHierarchy) return;
			foreach (var b in OnActive<MonoBehaviour>(Tree(g))) {
				if (on) Wake(b);
				else if (b.awake && b.enabled) Callback(b, "OnDisable");
			}
		}

		internal static void Destroy(GameObject g, float t) {
			if (g != null) doomed.Add(new KeyValuePair<GameObject, float>(g, Time.time + t));
		}
		static void DestroyDue() {
			foreach (var d in doomed.ToArray()) if (d.Value <= Time.time + 0.0001f) {
				doomed.Remove(d);
				DestroyNow(d.Key);
			}
		}
		static void DestroyNow(GameObject g) {
			if (g.destroyed) return;
			Toggle(g, false);
			foreach (var o in Tree(g).ToList()) {
				o.destroyed = true;
				foreach (var c in o.components) c.destroyed = true;
				objects.Remove(o);
			}
			if (g.transform.parentTransform != null) g.transform.parentTransform.children.Remove(g.transform);
		}

		static void LoadPending() {
			string name = pendingLevel;
			pendingLevel = null;
			foreach (var g in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(g);
			Application.loadedLevelName = name;
			// Render settings belong to a scene: the new one sets its own.
			RenderSettings.skybox = null;
			loading = true;
			scenes[name]();
			loading = false;
			foreach (var b in toWake.ToList()) if (!b.awake && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
			toWake.Clear();
			foreach (var g in objects.ToArray()) Send(g, "OnLevelWasLoaded", null, false);
		}

		// A copy of the whole hierarchy; references into it point at the copies, all others stay.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var pair in map) if (pair.Key is Component c && !(c is Transform)) {
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(Any | BindingFlags.DeclaredOnly)) f.SetValue(pair.Value, Map(f.GetValue(c), map));
				if (c is Behaviour b) ((Behaviour)pair.Value).enabled = b.enabled;
			}
			foreach (var b in map.Values.OfType<MonoBehaviour>().ToList()) if (b.gameObject.activeInHierarchy) Wake(b);
			return copy;
		}
		static GameObject Copy(GameObject o, Transform parent, Dictionary<object, object> map) {
			var g = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
			map[o] = g;
			map[o.transform] = g.transform;
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localRotation = o.transform.localRotation;
			g.transform.localScale = o.transform.localScale;
			if (parent != null) {
				g.transform.parentTransform = parent;
				parent.children.Add(g.transform);
			}
			foreach (var c in o.components) if (!(c is Transform)) {
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(n);
				map[c] = n;
			}
			foreach (var child in o.transform.children) Copy(child.gameObject, g.transform, map);
			return g;
		}
		static object Map(object value, Dictionary<object, object> map) {
			if (value is Object && map.TryGetValue(value, out object copy)) return copy;
			if (value is Array a) {
				var n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
				return n;
			}
			if (value is IList l && value.GetType().IsGenericType) {
				var n = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in l) n.Add(Map(item, map));
				return n;
			}
			return value;
		}

		#endregion

		#region Messages

		static MethodInfo[] Methods(Type type, string name) {
			if (!methods.TryGetValue((type, name), out var found))
				methods[(type, name)] = found = type.GetMethods(Any).Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
			return found;
		}
		static void Callback(MonoBehaviour b, string name) {
			foreach (var m in Methods(b.GetType(), name)) Invoke(b, m, null);
		}

		// Runs the method; an exception in it is printed, and the frame goes on, as in the engine.
		internal static object Invoke(object target, MethodInfo m, object value) {
			try {
				return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		// At once, to every behaviour on an active object that has a method of that name.
		internal static void Send(GameObject g, string name, object value, bool warn) {
			bool received = false;
			if (g.activeInHierarchy)
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
					foreach (var m in Methods(b.GetType(), name)) {
						received = true;
						Invoke(b, m, value);
					}
			if (!received && warn) Console.WriteLine("SendMessage " + name + " has no receiver!");
		}

		/// <summary>
		/// Contact here is the distance between transform positions, with collider shape and size
		/// ignored. Only OnTriggerEnter is sent, never OnTriggerStay, OnTriggerExit or collision
		/// messages, unlike Unity.
		/// </summary>
		static void Contacts() {
			var all = OnActive<Collider>(objects);
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) for (int j = i + 1; j < all.Count; j++) {
				Collider a = all[i], b = all[j];
				if ((a.isTrigger || b.isTrigger) && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
					&& Vector3.Distance(a.transform.position, b.transform.position) < Reach) {
					now.Add((a, b));
					if (!touching.Contains((a, b))) entered.Add((a, b));
				}
			}
			touching = now;
			foreach (var (a, b) in entered) {
				Send(a.gameObject, "OnTriggerEnter", b, false);
				Send(b.gameObject, "OnTriggerEnter", a, false);
			}
		}

		#endregion

		#region Coroutines

		// Runs at once to the first yield; WaitForSeconds resumes after that much game time,
		// anything else on the next frame.
		internal static void Run(MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}
		static bool Step(Routine r) {
			bool more;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
				return false;
			}
			if (more) {
				r.after = frame + 1;
				r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			}
			return more;
		}

		#endregion
	}
}
