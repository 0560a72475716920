// Stand-in for the Unity engine, not the engine: saved settings, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key) { return strings.GetValueOrDefault(key, ""); }
		public static void SetString(string key, string value) { strings[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}
}
