// Stands in for Unity 4's physics: bodies, colliders and contacts keep their values; Raycast hits box colliders; nothing else is simulated.
namespace UnityEngine
{
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic, useGravity = true;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Collider otherCollider;
	}

	public class Collision
	{
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public struct WheelHit
	{
		public Vector3 point, normal;
	}

	public static class Physics
	{
		// A ray hits the nearest enabled BoxCollider (its size about its transform) on a layer of the mask; other colliders are not simulated.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				Transform t = box.transform;
				Vector3 lo = t.InverseTransformPoint(ray.origin), ld = t.InverseTransformPoint(ray.origin + ray.direction) - lo;
				float[] o = { lo.x, lo.y, lo.z }, d = { ld.x, ld.y, ld.z }, size = { box.size.x, box.size.y, box.size.z }, n = new float[3];
				float near = 0f, far = distance;
				int axis = -1;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float half = size[i] * 0.5f;
					if (Mathf.Abs(d[i]) < 1e-6f) { if (Mathf.Abs(o[i]) > half) far = -1f; continue; }
					float a = (-half - o[i]) / d[i], b = (half - o[i]) / d[i];
					if (a > b) { float x = a; a = b; b = x; }
					if (a > near) { near = a; axis = i; }
					far = Mathf.Min(far, b);
				}
				if (near > far || (hit && near >= hitInfo.distance)) continue;
				if (axis >= 0) n[axis] = d[axis] > 0f ? -1f : 1f;
				hit = true;
				hitInfo = new RaycastHit { point = ray.GetPoint(near), normal = t.TransformDirection(new Vector3(n[0], n[1], n[2])), distance = near };
			}
			return hit;
		}
	}
}
