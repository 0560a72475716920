// Stand-in for the Unity engine, not the engine: a part attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
	}
}
