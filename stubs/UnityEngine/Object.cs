// Stand-in for the Unity engine (UnityEngine): its objects and components, with only the members
// that the game's scripts, the example and the tests call. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>A copy of a GameObject gets a new component of each of the original's types.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			foreach (Component c in source.components) {
				if (!(c is Transform)) { clone.AddComponent(c.GetType()); }
			}
			return clone;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.pendingDestroys.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Transform transform { get { return GetComponent<Transform>(); } }

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.active && o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Call(c, "Awake");
			if (active) { Host.Call(c, "OnEnable"); }
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) {
				if (c is T) { return (T)c; }
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (value == active) { return; }
			active = value;
			foreach (Component c in components.ToArray()) {
				Host.Call(c, value ? "OnEnable" : "OnDisable");
			}
			if (!value) { Host.StopCoroutines(this); }
		}

		/// <summary>Calls the method of that name on every component that declares it.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray()) { Host.Call(c, methodName); }
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Host.coroutines.Add(c);
			c.Step();
			return c;
		}
	}

	/// <summary>A running iterator; a yielded Coroutine is waited for until it has ended.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		private object waitingFor;
		private int yieldedAt;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready()
		{
			Coroutine other = waitingFor as Coroutine;
			return other != null ? other.done : yieldedAt < Host.frame;
		}

		internal void Step()
		{
			if (routine.MoveNext()) {
				waitingFor = routine.Current;
				yieldedAt = Host.frame;
			} else {
				done = true;
				Host.coroutines.Remove(this);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class RectTransform : Transform { }
}
