// Stand-in for the Unity engine, not the engine: a component that can be turned off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
