// Stand-in for the Unity engine, not the engine: the frame's time, set by the frame loop.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}
}
