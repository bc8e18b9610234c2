// Stand-in for Unity's player loop and pointer, stepped by a host: Awake when a component is
// added, Start before its first Update, Update on enabled behaviours of active objects, then the
// coroutines; OnDestroy when a scene load destroys an object. The pointer is pressed on the
// object under the finger, moved, and released.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static int frame;
		internal static int down_frame = -1;
		internal static bool held;
		internal static GameObject over;
		internal static bool constructing;
		static GameObject pressed;

		/// <summary>True while a coroutine of the scene (not of an object kept across loads) waits.</summary>
		public static bool Waiting { get { return coroutines.Exists(c => !c.done && !c.owner.gameObject.kept); } }

		public static void Reset()
		{
			foreach (GameObject obj in objects) {
				obj.is_destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			frame = 0;
			down_frame = -1;
			held = false;
			over = pressed = null;
			Time.time = Time.deltaTime = 0;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			PlayerPrefs.values.Clear();
			SceneManagement.SceneManager.loaded = null;
			AudioController.Reset();
			Ad.Extension.AdInterstitial.Reset();
			Act.ActData.Reset();
			ActTransmission.DataTransmission.posted.Clear();
		}

		public static void Step(float delta = 0.02f)
		{
			frame++;
			Time.deltaTime = delta;
			Time.time += delta;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour behaviour in live) {
				if (!behaviour.started && Running(behaviour)) {
					behaviour.started = true;
					var routine = Send(behaviour, "Start") as IEnumerator;
					if (routine != null) {
						behaviour.StartCoroutine(routine);
					}
				}
			}
			foreach (MonoBehaviour behaviour in live) {
				if (behaviour.started && Running(behaviour)) {
					Send(behaviour, "Update");
				}
			}
			if (held && pressed != null) {
				SendAll(pressed, "OnMouseDrag");
			}
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (!coroutine.done && coroutine.Ready()) {
					coroutine.Advance();
				}
			}
			coroutines.RemoveAll(c => c.done);
		}

		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 0.0001f) {
				Step();
			}
		}

		/// <summary>Steps until nothing of the scene waits, or the limit in game seconds passes.</summary>
		public static void RunUntilIdle(float limit = 30f)
		{
			float end = Time.time + limit;
			do {
				Step();
			} while (Waiting && Time.time < end - 0.0001f);
		}

		/// <summary>Presses the pointer on the object under the finger; the next frame sees the press.</summary>
		public static void Press(GameObject target)
		{
			Press(target, target.transform.position);
		}

		public static void Press(GameObject target, Vector3 position)
		{
			Input.mousePosition = position;
			over = target;
			held = true;
			down_frame = frame + 1;
			pressed = Physics.Hits(target) ? target : null;
			if (pressed != null) {
				SendAll(pressed, "OnMouseDown");
			}
		}

		/// <summary>Moves the pointer; target is what is now under the finger (null for nothing).</summary>
		public static void Move(Vector3 position, GameObject target)
		{
			Input.mousePosition = position;
			if (pressed != null && over == pressed && target != pressed) {
				SendAll(pressed, "OnMouseExit");
			}
			over = target;
		}

		public static void Release()
		{
			held = false;
			if (pressed != null) {
				SendAll(pressed, "OnMouseUp");
			}
			pressed = null;
		}

		/// <summary>The object of that name, an active one first; null when there is none.</summary>
		public static GameObject Find(string name)
		{
			return objects.Find(o => o.activeSelf && o.name == name) ?? objects.Find(o => o.name == name);
		}

		/// <summary>A blank placeholder object: it makes any component asked of it.</summary>
		public static GameObject Blank(string name)
		{
			var obj = new GameObject(name);
			obj.blank = true;
			return obj;
		}

		/// <summary>
		/// The placeholder scene of a script: an object holding it, with every serialized field
		/// filled as a scene would (see PlaceholderScene).
		/// </summary>
		public static MonoBehaviour BuildScene(Type script)
		{
			Component component = Blank(script.Name).Attach(script);
			Send(component, "Awake");
			return (MonoBehaviour)component;
		}

		internal static void LoadScene()
		{
			foreach (GameObject obj in objects.ToArray()) {
				if (!obj.kept) {
					SendAll(obj, "OnDestroy");
					obj.is_destroyed = true;
				}
			}
			objects.RemoveAll(o => o.is_destroyed);
		}

		static bool Running(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeSelf;
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray()) {
				foreach (Component component in obj.components) {
					if (component is MonoBehaviour) {
						list.Add((MonoBehaviour)component);
					}
				}
			}
			return list;
		}

		static void SendAll(GameObject obj, string message)
		{
			foreach (Component component in obj.components.ToArray()) {
				if (component is MonoBehaviour) {
					Send(component, message);
				}
			}
		}

		internal static object Send(Component component, string message)
		{
			Type type = component.GetType();
			MethodInfo method;
			if (!methods.TryGetValue((type, message), out method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType) {
					method = t.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, message)] = method;
			}
			return method == null ? null : method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
