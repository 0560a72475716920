// Stand-in for the Unity engine, not the engine: keeps the name of the level asked for; scenes are not written.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("Application.LoadLevel " + name);
		}
	}
}
