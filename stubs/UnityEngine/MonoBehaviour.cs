// Stand-in for the Unity engine, not the engine: the base of the game's scripts; the frame loop calls their Start, Update and messages by name.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Later(this, time, methodName, null);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}
	}
}
