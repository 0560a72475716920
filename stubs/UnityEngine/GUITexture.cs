// Stand-in for the Unity engine, not the engine: a picture on the screen, with the rectangle that the host gives it.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			return pixelInset;
		}
	}
}
