// Stand-in for the Unity engine, not the engine: keeps the values its state machine is given.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.GetValueOrDefault(name); }
	}
}
