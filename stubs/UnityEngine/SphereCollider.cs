// Stand-in for the Unity engine, not the engine: a collider, a sphere of a radius around its object's position.
namespace UnityEngine
{
	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}
}
