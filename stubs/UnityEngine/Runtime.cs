// Stand-ins for Unity's Time, Debug (prints to the error stream), Application (a data folder on this machine),
// PlayerPrefs (kept in memory), Resources (files beside the program) and SceneManager.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine("warning: " + message);
		}
	}

	public static class Application
	{
		static string data_path = Path.Combine(Path.GetTempPath(), "escape_data");

		/// <summary>
		/// A folder on this machine, made when asked for; a host or test may point it elsewhere.
		/// As in Unity, a component's constructor or field initializer may not ask for it.
		/// </summary>
		public static string persistentDataPath {
			get {
				if (Engine.constructing) {
					throw new InvalidOperationException("persistentDataPath can't be called from a MonoBehaviour constructor or field initializer; call it in Awake or Start");
				}
				Directory.CreateDirectory(data_path);
				return data_path;
			}
			set { data_path = value; }
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string default_value = "")
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : default_value;
		}

		public static float GetFloat(string key, float default_value = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : default_value;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public static class Resources
	{
		/// <summary>Reads Resources/path.txt beside the program; null when there is none.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) as T : null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene last loaded, for the host to build; null when none is pending.</summary>
		public static string loaded { get; set; }

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and records the scene's name.</summary>
		public static void LoadScene(string name)
		{
			Engine.LoadScene();
			loaded = name;
		}
	}
}
