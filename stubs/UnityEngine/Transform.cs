// Stand-in for the Unity engine, not the engine: where an object stands and how it is turned; objects have no parents here, so local is world.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		/// <summary>Turns the forward axis to face the target.</summary>
		public void LookAt(Transform target)
		{
			Vector3 to = target.position - position;
			if (to == Vector3.zero)
			{
				return;
			}
			float pitch = -MathF.Atan2(to.y, MathF.Sqrt(to.x * to.x + to.z * to.z));
			float yaw = MathF.Atan2(to.x, to.z);
			rotation = Quaternion.Euler(pitch * 180 / MathF.PI, yaw * 180 / MathF.PI, 0);
		}
	}
}
