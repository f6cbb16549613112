// Stand-in for the Unity engine's physics: box triggers as axis-aligned boxes (rotation and scale
// ignored), a Rigidbody that moves by its velocity, LayerMask and Physics.Raycast.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 min { get { return transform.position + center - size / 2; } }
		internal Vector3 max { get { return transform.position + center + size / 2; } }
		internal bool live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
		internal bool Overlaps(BoxCollider o)
		{
			Vector3 a = min, b = max, c = o.min, d = o.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	/// <summary>
	/// Only the collider and distance are filled in; Unity's hit also reports point, normal and
	/// rigidbody.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (BoxCollider box in Engine.all.OfType<BoxCollider>().Where(b => b.live && (layerMask & (1 << b.gameObject.layer)) != 0))
			{
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
				Vector3 mn = box.min, mx = box.max;
				float[] lo = { mn.x, mn.y, mn.z }, hi = { mx.x, mx.y, mx.z };
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3; i++)
				{
					inside &= o[i] >= lo[i] && o[i] <= hi[i];
					if (Math.Abs(dir[i]) < 1e-6f)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, distance = near };
			}
			return hitInfo.collider != null;
		}
	}
}
