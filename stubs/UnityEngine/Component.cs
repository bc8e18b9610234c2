// Stand-ins for Unity's Component, Behaviour and MonoBehaviour.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } }

		internal override bool destroyed { get { return gameObject == null || gameObject.is_destroyed; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine up to its first yield at once, as Unity does; the player loop goes on
		/// with it.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.Advance();
			return coroutine;
		}
	}
}
