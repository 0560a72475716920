// Stand-in for the Unity engine, not the engine: keeps which clip plays; models are not written.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
