// Stands in for UnityEngine.Transform: hierarchy and local/world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parent0;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Unity 4: setting the parent keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parent0; }
			set
			{
				if (value == parent0) return;
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				parent0?.children.Remove(this);
				parent0 = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
				Vector3 ps = value != null ? value.lossyScale : Vector3.one;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
				if (value != null && value.gameObject.live && !gameObject.live) Host.GoLive(gameObject); else Host.SyncTree(gameObject);
			}
		}
		static float Div(float a, float b) { return b != 0f ? a / b : 0f; }

		public Transform root { get { return parent0 != null ? parent0.root : this; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		/// <summary>
		/// Multiplies the scales component by component and ignores rotation. Under a rotated
		/// parent with uneven scale, this differs from Unity's lossyScale.
		/// </summary>
		internal Vector3 lossyScale { get { return parent0 != null ? Vector3.Scale(parent0.lossyScale, localScale) : localScale; } }

		public Vector3 position
		{
			get { return parent0 != null ? parent0.TransformPoint(localPosition) : localPosition; }
			set { localPosition = parent0 != null ? parent0.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation
		{
			get { return parent0 != null ? parent0.rotation * localRotation : localRotation; }
			set { localRotation = parent0 != null ? Quaternion.Inverse(parent0.rotation) * value : value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parent0 != null ? parent0.TransformPoint(v) : v;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(localRotation) * ((parent0 != null ? parent0.InverseTransformPoint(p) : p) - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
