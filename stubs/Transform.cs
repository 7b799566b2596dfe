// Stand-in for the Unity engine's Transform, not the engine: a hierarchy with local and world values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				// Only the world position and rotation are restored here. The engine's parent
				// setter also adjusts the local scale so that the world scale stays the same.
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		/// <summary>The product of the scales up the hierarchy.</summary>
		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set
			{
				if (parentTransform == null) { localPos = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPos = new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
			}
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(x, y, z); }

		public void Rotate(Vector3 euler) { Rotate(euler.x, euler.y, euler.z); }

		public void Translate(float x, float y, float z) { position = position + TransformDirection(new Vector3(x, y, z)); }

		/// <summary>Finds a descendant by a path of child names; inactive ones too.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children) if (!c.destroyed && c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		internal override void Copied(Dictionary<Object, Object> map)
		{
			if (parentTransform != null && !map.ContainsValue(parentTransform)) parentTransform = null;
			children = children.ConvertAll(c => (Transform)map[c]);
		}
	}
}
