using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

// The engine stand-in is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine with its own data folder.</summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Engine.Reset();
		GameEngine.stage_num = -1;
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "escape_test_" + Guid.NewGuid().ToString("N"));
	}

	protected static T Scene<T>() where T : MonoBehaviour
	{
		return (T)Engine.BuildScene(typeof(T));
	}

	protected static T Field<T>(object target, string name)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType) {
			FieldInfo field = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (field != null) {
				return (T)field.GetValue(target);
			}
		}
		throw new ArgumentException(name);
	}

	/// <summary>Wires a scene event to a call, as the scene's data would.</summary>
	protected static void Wire(object target, string name, UnityAction call)
	{
		Field<UnityEvent>(target, name).AddListener(call);
	}

	/// <summary>Holds the pointer on the object and lets go of it elsewhere.</summary>
	protected static void Drag(GameObject obj, Vector3 to)
	{
		Engine.Press(obj);
		Engine.Step();
		Engine.Move(to, obj);
		Engine.Step();
		Engine.Release();
		Engine.Step();
	}

	/// <summary>Presses and releases the pointer on the object.</summary>
	protected static void Tap(GameObject obj)
	{
		Engine.Press(obj);
		Engine.Step();
		Engine.Release();
		Engine.Step();
	}
}
