// Stand-in for Unity's engine (not Unity itself): UnityEngine.Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour, with only the members that the project's scripts and the
// example host call. SceneHost.cs holds the frame loop. See README, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A copy of the object in the scene, named "X(Clone)", with its children and components.
		/// A reference that a copied component holds to an object of the copied hierarchy points at its copy.</summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = source.CopyInto(null, copies);
			foreach (Object made in copies.Values)
				if (made is Component) ((Component)made).Remap(copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = source.transform.position;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame, children too.</summary>
		public static void Destroy(Object obj) {
			if (!ReferenceEquals(obj, null)) SceneHost.destroyQueue.Add(obj);
		}

		// A destroyed object reads as null, as in Unity.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			SceneHost.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) {
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>Active objects in the scene only.</summary>
		public static GameObject Find(string name) {
			foreach (GameObject go in SceneHost.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in SceneHost.objects)
				if (!go.destroyed && go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		internal GameObject CopyInto(Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject(name);
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.tag = tag;
			copy.active = active;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components)
				if (!(c is Transform) && !c.destroyed) copy.components.Add((Component)(copies[c] = c.CopyFor(copy)));
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.CopyInto(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		// Fields are copied as they are, for Instantiate to remap; the copy belongs to the new object and starts afresh.
		internal virtual Component CopyFor(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}

		internal void Remap(Dictionary<Object, Object> copies) {
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object value = field.GetValue(this) as Object;
					Object copy;
					if (!ReferenceEquals(value, null) && copies.TryGetValue(value, out copy)) field.SetValue(this, copy);
				}
		}
	}

	/// <summary>Positions compose by translation only: a child moves with its parent.</summary>
	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 eulerAngles { get; set; }

		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return SceneHost.StartCoroutine(this, routine); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			SceneHost.InvokeRepeating(this, methodName, time, repeatRate);
		}

		public static void print(object message) { Debug.Log(message); }

		internal override Component CopyFor(GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public sealed class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal double wait;
		internal int lastFrame;
	}
}
