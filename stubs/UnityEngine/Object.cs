// Stand-in for the engine (UnityEngine), which cannot run here: objects, components and the
// scene graph that the game's scripts use. Host.cs runs the frame loop; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Scene objects kept in a list by Host: a GameObject registers itself when made, holds its
	/// components in order with its Transform first, and lookups pass over destroyed components and
	/// objects inactive in the hierarchy.
	/// </summary>
	public class Object {
		internal bool m_destroyed;
		string m_name;

		public virtual string name {
			get { return m_name; }
			set { m_name = value; }
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.m_destroyed;
			bool bNull = (object)b == null || b.m_destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o ? this == o : other == null && m_destroyed;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override string ToString() {
			return name;
		}

		public static void Destroy(Object obj, float t = 0f) {
			Host.Destroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.m_kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object {
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Host.Objects()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_components) {
					if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the object and its components (not its children) as a new active scene object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.m_components) {
				if (c is Transform) continue;
				Component clone = c.Clone();
				clone.m_gameObject = copy;
				copy.m_components.Add(clone);
				Host.Added(clone);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_kept;
		bool m_active = true;
		readonly Transform m_transform;

		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			m_transform = AddComponent<Transform>();
			Host.Register(this);
		}

		public Transform transform {
			get { return m_transform; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return m_active; }
		}

		public bool activeInHierarchy {
			get { return m_active && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
		}

		public Camera camera {
			get { return GetComponent<Camera>(); }
		}

		public void SetActive(bool value) {
			m_active = value;
			if (activeInHierarchy) Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.m_gameObject = this;
			m_components.Add(component);
			Host.Added(component);
			return component;
		}

		public T GetComponent<T>() {
			foreach (Component c in m_components) {
				if (c is T found && !c.m_destroyed) return found;
			}
			return default(T);
		}

		public T[] GetComponents<T>() {
			List<T> found = new List<T>();
			foreach (Component c in m_components) {
				if (c is T t && !c.m_destroyed) found.Add(t);
			}
			return found.ToArray();
		}

		/// <summary>
		/// Calls the named method, public or not, on every script of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in m_components.ToArray()) {
				if (c is MonoBehaviour script && !c.m_destroyed) Host.Call(script, methodName, value);
			}
		}

		public static GameObject Find(string name) {
			foreach (GameObject go in Host.Objects()) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}
	}

	public class Component : Object {
		internal GameObject m_gameObject;

		public GameObject gameObject {
			get { return m_gameObject; }
		}

		public Transform transform {
			get { return m_gameObject.transform; }
		}

		public override string name {
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public T GetComponent<T>() {
			return m_gameObject.GetComponent<T>();
		}

		internal virtual Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Setting this here calls no OnEnable or OnDisable, which Unity does for a script.
		/// </summary>
		public bool enabled { get; set; } = true;

		public bool isActiveAndEnabled {
			get { return enabled && !m_destroyed && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool m_awoken;
		internal bool m_started;

		internal override Component Clone() {
			MonoBehaviour clone = (MonoBehaviour)base.Clone();
			clone.m_awoken = clone.m_started = false;
			return clone;
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			return Host.StartCoroutine(this, routine, null);
		}

		/// <summary>
		/// Starts the named coroutine method, with the one argument if it takes one.
		/// </summary>
		public Coroutine StartCoroutine(string methodName, object value = null) {
			return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, value), methodName);
		}

		public void StopCoroutine(string methodName) {
			Host.StopCoroutine(this, methodName);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		readonly List<Transform> m_children = new List<Transform>();
		Transform m_parent;

		/// <summary>
		/// Position and rotation are stored per object and do not follow the parent here, unlike
		/// Unity, where a child moves and turns with its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return m_parent; }
			set {
				if (m_parent != null) m_parent.m_children.Remove(this);
				m_parent = value;
				if (value != null) value.m_children.Add(this);
			}
		}

		public int childCount {
			get { return m_children.Count; }
		}

		public Transform GetChild(int index) {
			return m_children[index];
		}

		/// <summary>
		/// A direct child by name, active or not.
		/// </summary>
		public Transform Find(string name) {
			// A name with slashes is compared whole here, whereas Unity's Transform.Find walks it
			// as a path.
			return m_children.Find(child => child.name == name);
		}

		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}
}
