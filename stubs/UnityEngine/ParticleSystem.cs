// Stand-in for the Unity engine, not the engine: keeps whether it plays; effects are not drawn.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}
}
