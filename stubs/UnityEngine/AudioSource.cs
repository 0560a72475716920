// Stand-in for the Unity engine, not the engine: plays sounds by writing them to the console.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("AudioSource.PlayClipAtPoint " + clip.name + " " + position);
		}
	}
}
