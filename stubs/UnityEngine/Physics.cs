// Stand-in for the Unity engine, not the engine: casts rays against the colliders of active objects.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>Finds the nearest collider that the ray passes through within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (SphereCollider collider in Engine.Active<SphereCollider>())
			{
				Vector3 fromCenter = ray.origin - collider.transform.position;
				float along = Vector3.Dot(fromCenter, ray.direction);
				float square = along * along - Vector3.Dot(fromCenter, fromCenter) + collider.radius * collider.radius;
				if (square < 0)
				{
					continue;
				}
				float root = MathF.Sqrt(square);
				float hit = -along - root >= 0 ? -along - root : -along + root;
				if (hit >= 0 && hit <= distance && (hitInfo.transform == null || hit < hitInfo.distance))
				{
					hitInfo.transform = collider.transform;
					hitInfo.distance = hit;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
