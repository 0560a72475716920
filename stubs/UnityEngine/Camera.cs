// Stand-in for the Unity engine, not the engine: a pinhole camera looking along its forward axis.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float pixelWidth = 800;
		public float pixelHeight = 600;

		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindWithTag("MainCamera");
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float scale = MathF.Tan(fieldOfView * MathF.PI / 360) / (pixelHeight / 2);
			Vector3 local = new Vector3((position.x - pixelWidth / 2) * scale, (position.y - pixelHeight / 2) * scale, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}
