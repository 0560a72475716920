// Stand-in for the Unity engine, not the engine: what a ray hit first.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}
}
