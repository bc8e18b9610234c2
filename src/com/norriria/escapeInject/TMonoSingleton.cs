using UnityEngine;

namespace com.norriria.escapeInject
{
	/// <summary>
	/// Instance makes, once, a GameObject holding T, kept across scene loads.
	/// </summary>
	public class TMonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject obj = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(obj);
					instance = obj.AddComponent<T>();
				}
				return instance;
			}
		}
	}
}
