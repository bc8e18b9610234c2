// Stand-in for the maker's log server (not rebuilt): LogToServer logs what it is given and ends;
// no network.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ActTransmission
{
	public class PostData
	{
		public readonly string key;
		public readonly object value;

		public PostData(string key, object value)
		{
			this.key = key;
			this.value = value;
		}
	}

	public static class DataTransmission
	{
		public static readonly List<PostData> posted = new List<PostData>();

		public static IEnumerator LogToServer(PostData[] data)
		{
			foreach (PostData post in data) {
				Debug.Log("log server: " + post.key + "=" + post.value);
				posted.Add(post);
			}
			yield break;
		}
	}
}
