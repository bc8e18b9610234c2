// Stand-in for the maker's data store: whole numbers by key, 0 for a key never set.
using System.Collections.Generic;

namespace Act
{
	public static class ActData
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		internal static void Reset()
		{
			values.Clear();
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}
	}
}
