// Stand-in for the Unity engine (UnityEngine): objects, components and their hierarchy.
// Written from the scripts' calls; no rendering, physics or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.All)]
	public class SerializeField : Attribute {}

	public class Object
	{
		public string name;

		// Unity's bool test: false for a missing object.
		public static implicit operator bool (Object o) { return (object)o != null; }

		// An object the host keeps when it loads the next level.
		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? (o as Component).gameObject;
			go.keep = true;
		}
	}

	public class ScriptableObject : Object {}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool keep;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject gameObject { get { return this; } }

		public bool CompareTag (string t) { return tag == t; }

		public void SetActive (bool value)
		{
			if (activeSelf == value) return;
			// Unlike Unity, switching an object here sends no OnEnable or OnDisable to its
			// behaviours; only coroutines are stopped or Awake run.
			activeSelf = value;
			// Deactivating stops the coroutines of the object and its children; activating during
			// play wakes the behaviours that never woke.
			if (!value) Engine.StopCoroutines(this);
			else if (Engine.sceneRunning) Engine.Awaken(this);
		}

		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent (Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T GetComponentInChildren<T> ()
		{
			T c = GetComponent<T>();
			if (c != null) return c;
			foreach (var child in transform.children) {
				if (!child.gameObject.activeSelf) continue;
				c = child.gameObject.GetComponentInChildren<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public static GameObject Find (string name)
		{
			foreach (var go in Engine.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		// Calls the named method on every behaviour of an active object, as the physics' trigger
		// calls do; a handler that returns IEnumerator runs as a coroutine.
		public void SendMessage (string method, object value = null)
		{
			if (!activeInHierarchy) return;
			foreach (var c in components.ToArray()) {
				var mb = c as MonoBehaviour;
				if (mb == null) continue;
				MethodInfo m = Engine.Method(mb.GetType(), method, 1) ?? Engine.Method(mb.GetType(), method, 0);
				// A message that no behaviour handles is dropped silently here, whereas Unity's
				// SendMessage by default logs an error when there is no receiver.
				if (m == null) continue;
				object r = Engine.Call(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
				if (r is IEnumerator e) mb.StartCoroutine(e);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag (string t) { return gameObject.CompareTag(t); }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T>(); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage (string method, object value = null) { gameObject.SendMessage(method, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Engine.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { routine = routine, owner = this };
			Engine.coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		public void StopAllCoroutines ()
		{
			foreach (var c in Engine.coroutines) if (c.owner == this) c.done = true;
		}
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentT; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// The stub has no scale, so a child's world position never scales with its parent as
			// it does in Unity.
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 InverseTransformPoint (Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
		public Vector3 InverseTransformDirection (Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position, Vector3.up); }
	}
}
