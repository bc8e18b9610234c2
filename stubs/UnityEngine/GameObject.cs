// Stand-in for Unity's GameObject: holds components, can be switched on and off; as in Unity,
// switching one that a scene load destroyed throws.
// A blank object (one of a placeholder scene) makes any component asked of it on first request.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool blank;
		internal bool is_destroyed;
		bool active = true;

		public Transform transform { get; private set; }

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return active; } }

		internal override bool destroyed { get { return is_destroyed; } }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (is_destroyed) {
				throw new InvalidOperationException("The GameObject " + name + " has been destroyed but you are still trying to access it");
			}
			active = value;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			Component found = Existing(type);
			if (found == null && blank) {
				found = AddComponent(type);
			}
			return found;
		}

		internal Component Existing(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = Attach(type);
			Engine.Send(component, "Awake");
			return component;
		}

		/// <summary>
		/// Adds the component without Awake, for a scene that fills its fields first. A blank
		/// object's components are filled the way its scene is.
		/// </summary>
		internal Component Attach(Type type)
		{
			Engine.constructing = true;
			Component component;
			try {
				component = (Component)Activator.CreateInstance(type, true);
			} finally {
				Engine.constructing = false;
			}
			component.gameObject = this;
			components.Add(component);
			if (blank) {
				PlaceholderScene.Fill(component);
			}
			return component;
		}
	}
}
