// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): the members the game's scripts call, run by Host's frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Like Unity, a destroyed object compares equal to null and counts as false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return this == other as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		// Destroys the object at the end of the frame.
		public static void Destroy(Object o) { Host.doomed.Add(o); }

		/// <summary>
		/// This casts to GameObject, so passing a Component throws here, while Unity keeps that
		/// component's GameObject; Host keeps any object whose root is marked.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }

		// Copies a GameObject with its components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only this object's own components are copied, shallowly, by MemberwiseClone;
			// children are not cloned, unlike Unity, which copies the whole hierarchy.
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour) ((MonoBehaviour)clone).awoken = ((MonoBehaviour)clone).started = false;
				copy.Attach(clone);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("GameObject") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// This only sets the flag: unlike Unity, no OnEnable or OnDisable runs, and a script first
		/// awoken by activation gets Awake only in Host's next frame rather than at once.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		internal T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Unlike Unity, which runs Awake at once when a script is added to an active object, the
		/// new script's Awake waits for Host's next frame.
		/// </summary>
		public T AddComponent<T>() where T : Component { return Attach((T)System.Activator.CreateInstance(typeof(T))); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject FindWithTag(string tag) { return Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

		// Calls the named method on every MonoBehaviour of this object, by reflection.
		public void SendMessage(string methodName, object value = null)
		{
			if (!Receive(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Calls the named method on this object and on each of its parents.
		public void SendMessageUpwards(string methodName, object value = null)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent) received |= t.gameObject.Receive(methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		bool Receive(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo method = activeInHierarchy ? b.GetType().GetMethod(methodName, Members) : null;
				if (method == null) continue;
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			return received;
		}

		internal void Destroyed()
		{
			// No OnDisable or OnDestroy is called here, as Unity would call.
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Destroyed();
			transform.parent = null;
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		// This object and its active descendants, depth first.
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy) return;
			found.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform child in t.children) Collect(child, found);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Starts the named IEnumerator method of this script as a coroutine.
		public void StartCoroutine(string methodName)
		{
			Host.StartCoroutine(this, (IEnumerator)GetType().GetMethod(methodName, Members).Invoke(this, null));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// This stub has no scale, so a parent's scale never affects the world position, unlike
			// Unity.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform GetChild(int index) { return children[index]; }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point)
		{
			if (point != position) rotation = Quaternion.LookRotation(point - position);
		}
	}
}
