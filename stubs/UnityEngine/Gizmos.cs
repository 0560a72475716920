// Stand-in for the Unity engine, not the engine: the editor's drawing, written to the console.
using System;

namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
			Console.WriteLine(FormattableString.Invariant($"Gizmos.DrawSphere {center} radius {radius} {color}"));
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Console.WriteLine($"Gizmos.DrawLine {from} {to} {color}");
		}
	}
}
