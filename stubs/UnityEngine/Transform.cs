// Part of the stand-in for the Unity engine: position and hierarchy (translation only; angles are only stored).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		Transform _parent;
		readonly List<Transform> _children = new List<Transform>();
		Vector3 _local, _euler;

		public Vector3 localPosition { get { return _local; } set { _local = value; } }
		public Vector3 position {
			// The world position is the ancestors' positions plus the local offset; unlike Unity,
			// a parent's rotation and scale are not applied.
			get { return _parent is null ? _local : _parent.position + _local; }
			set { _local = _parent is null ? value : value - _parent.position; }
		}
		/// <summary>Each axis kept in [0, 360).</summary>
		public Vector3 eulerAngles {
			get { return _euler; }
			set { _euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		static float Wrap(float a) {
			a %= 360f;
			if (a < 0) a += 360f;
			return a >= 360f ? 0f : a;
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get { return _parent; }
			set {
				if (ReferenceEquals(value, _parent)) return;
				for (Transform t = value; !(t is null); t = t._parent) {
					if (ReferenceEquals(t, this)) throw new System.InvalidOperationException("A transform cannot be its own ancestor.");
				}
				Vector3 world = position;
				Attach(value);
				position = world;
				EngineHost.Refresh(gameObject);
			}
		}
		internal void Attach(Transform newParent) {
			_parent?._children.Remove(this);
			_parent = newParent;
			newParent?._children.Add(this);
		}

		public int childCount { get { return _children.Count; } }
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}
}
