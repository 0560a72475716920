// Stand-in for the Unity engine, not the engine: the mouse, as the host sets it through Engine.Click.
namespace UnityEngine
{
	public static class Input
	{
		internal static bool buttonDown;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>True only during the frame of a click, for the first button.</summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && buttonDown;
		}
	}
}
