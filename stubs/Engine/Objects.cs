// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that the game's
// scripts call, doing their work in memory. Host (Host.cs) plays the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		// The object goes at the end of the frame, as in the engine.
		public static void Destroy(Object obj) {
			if (obj != null) {
				Host.doomed.Add(obj);
			}
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return base.Equals(other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		// A new object is in the scene at once, active.
		public GameObject(string name) {
			this.name = name;
			Host.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		// The component starts on the next frame, so the inspector values can be set first.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		// On: the behaviours wake and get OnEnable. Off: OnDisable, and their coroutines stop.
		public void SetActive(bool value) {
			if (active == value) {
				return;
			}
			active = value;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (value) {
					behaviour.Enable();
				} else {
					behaviour.Disable();
				}
			}
		}

		internal List<MonoBehaviour> Behaviours() {
			return components.OfType<MonoBehaviour>().ToList();
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}

		// The first active object with the tag, or null.
		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.FirstOrDefault(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.Where(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public bool useGUILayout = true;
		internal bool awake;
		internal bool onEnabled;
		internal bool started;

		// Runs to the first yield at once; Host.Frame advances it after that.
		public void StartCoroutine(IEnumerator routine) {
			Host.Routine coroutine = new Host.Routine(this, routine);
			Host.routines.Add(coroutine);
			coroutine.Step();
		}

		internal void Wake() {
			if (!awake) {
				awake = true;
				Send("Awake");
			}
		}

		internal void Enable() {
			Wake();
			if (!onEnabled) {
				onEnabled = true;
				Send("OnEnable");
			}
		}

		internal void Disable() {
			if (onEnabled) {
				onEnabled = false;
				Send("OnDisable");
			}
			foreach (Host.Routine routine in Host.routines.Where(r => r.owner == this)) {
				routine.done = true;
			}
		}

		// Calls a message by name, private or public, as the engine does; a message that returns
		// IEnumerator runs as a coroutine.
		internal void Send(string message) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null && method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine) {
				StartCoroutine(routine);
			}
		}
	}
}
