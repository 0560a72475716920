// Stand-in for the Unity engine, not the engine: what OnCollisionEnter is told: the other object.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
	}
}
