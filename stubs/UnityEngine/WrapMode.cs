// Stand-in for the Unity engine, not the engine: how a clip ends.
namespace UnityEngine
{
	public enum WrapMode
	{
		Default,
		Loop
	}
}
