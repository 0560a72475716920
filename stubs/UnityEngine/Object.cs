// Stand-in for the Unity engine, not the engine: the base of objects and components, with Destroy at the frame's end.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}
}
