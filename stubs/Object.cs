// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform). Only the members the game's scripts call, plus AddComponent for
// host/ to build its scenes. The frame loop that gives them life is in Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool asset;
		internal bool live;
		public int layer;

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool adopt)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (adopt) Engine.Adopt(this);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			if (live) Engine.AddLive(c);
		}

		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return selfActive && (transform.parentT == null || transform.parentT.go.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(System.Type type)
		{
			var c = (Component)System.Activator.CreateInstance(type, true);
			Attach(c);
			if (live && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (var c in components) if (c is T t && !c.destroyed) found.Add(t);
			return found.ToArray();
		}

		// As in Unity, only components on active objects are found.
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (var child in transform.children)
			{
				T found = child.go.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found)
		{
			if (!activeInHierarchy) return;
			found.AddRange(GetComponents<T>());
			foreach (var child in transform.children) child.go.Collect(found);
		}

		public static GameObject Find(string name) { return Engine.Find(name); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[System.NonSerialized] internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

		public void CancelInvoke() { Engine.CancelInvokes(this); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		/// <summary>
		/// This writes to standard error and skips Engine.Lines. Unity's print goes to the console
		/// log as Debug.Log does.
		/// </summary>
		public static void print(object message) { System.Console.Error.WriteLine(message); }
	}

	public sealed class Coroutine { }

	public class Transform : Component
	{
		[System.NonSerialized] internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Vector3 scale = new Vector3(1, 1, 1);
		Vector3 euler;

		// Positions add up along the parents; scale and rotation don't move children here.
		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.position + localPos; }
			set { localPos = parentT == null ? value : value - parentT.position; }
		}

		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 eulerAngles { get { return euler; } set { euler = value; } }
		public Quaternion localRotation { get { return Quaternion.Euler(euler); } set { euler = value.euler; } }
		/// <summary>
		/// Forward is always the world z axis here, whatever the rotation, while Unity turns it
		/// with the transform's rotation.
		/// </summary>
		public Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public Transform parent { get { return parentT; } set { SetParent(value); } }

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			bool was = go.activeInHierarchy;
			if (parentT != null) parentT.children.Remove(this);
			parentT = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = world;
			if (was != go.activeInHierarchy) Engine.ActivationChanged(go, !was);
		}

		// Direct children by name, active or not; "a/b" goes down a path.
		public Transform Find(string path)
		{
			Transform at = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (var child in at.children) if (child.go.name == part && !child.destroyed) { next = child; break; }
				if (next == null) return null;
				at = next;
			}
			return at;
		}

		public Transform FindChild(string path) { return Find(path); }

		public void Rotate(float x, float y, float z) { euler = euler + new Vector3(x, y, z); }

		/// <summary>
		/// The offset is added to the local position along the parent's axes, with rotation
		/// ignored. Unity's Translate moves along the object's own rotated axes by default.
		/// </summary>
		public void Translate(float x, float y, float z) { localPos = localPos + new Vector3(x, y, z); }
	}
}
