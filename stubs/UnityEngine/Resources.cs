// Stand-in for the Unity engine, not the engine: gives a blank placeholder clip for a name; sounds are not written.
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return new AudioClip { name = path };
		}
	}
}
