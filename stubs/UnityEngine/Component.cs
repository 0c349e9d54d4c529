// Part of the stand-in for the Unity engine: components, behaviours and coroutines.
using System.Collections;

namespace UnityEngine {
	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public Collider2D collider2D { get { return go.collider2D; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
	}

	public class Behaviour : Component {
		[SerializeField] bool m_Enabled = true;

		/// <summary>Turning a MonoBehaviour on or off on an active object calls OnEnable / OnDisable.</summary>
		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour mb) EngineHost.Refresh(new[] { mb });
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, onEnabled, started;

		/// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			var co = new Coroutine { owner = this, routine = routine, frame = EngineHost.frameCount };
			if (routine.MoveNext()) EngineHost.coroutines.Add(co);
			return co;
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;	// the frame it was started in
	}
}
