// Stand-in for the Unity engine, not the engine: a sound, here only its name.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
