// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): plain objects that the frame loop in Engine.cs drives.
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 660, 661
namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null and converts to false, as in the engine.
		public static bool operator ==(Object a, Object b) {
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Only a GameObject can be cloned here: any other Object fails the cast with an
		/// InvalidCastException, whereas the engine also clones a component's GameObject and
		/// returns the copy's component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Clone((GameObject)original, position, rotation);
		}
		public static void Destroy(GameObject obj, float t = 0) { Engine.Destroy(obj, t); }
		public static void DontDestroyOnLoad(GameObject target) { target.kept = true; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public void SetActive(bool value) {
			if (activeSelf == value) return;
			if (!value) Engine.Toggle(this, false);
			activeSelf = value;
			if (value) Engine.Toggle(this, true);
		}
		public T GetComponent<T>() {
			foreach (var c in components) if (c is T t) return t;
			return default(T);
		}
		// A second Rigidbody is refused, as the engine refuses it.
		public T AddComponent<T>() where T : Component, new() {
			if (typeof(T) == typeof(Rigidbody) && GetComponent<Rigidbody>() != null) return null;
			var c = new T();
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) Engine.Wake(b);
			return c;
		}
		public void SendMessage(string methodName, object value = null) { Engine.Send(this, methodName, value, true); }
		/// <summary>
		/// Names are compared whole; the engine also reads a name containing '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (var g in Engine.objects) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field, so setting it runs no OnEnable or OnDisable, unlike the engine's
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
		public void StartCoroutine(string methodName, object value = null) {
			Engine.Run(this, (IEnumerator)Engine.Invoke(this, GetType().GetMethod(methodName, Engine.Any), value));
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			// localScale is left as it is, so under a scaled parent the world scale changes,
			// whereas the engine also adjusts the local scale.
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		Vector3 ToWorld(Vector3 p) {
			p = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? p : parentTransform.ToWorld(p);
		}
		Vector3 ToLocal(Vector3 p) {
			if (parentTransform != null) p = parentTransform.ToLocal(p);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.ToWorld(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.ToLocal(value); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
