// Part of the stand-in for the Unity engine: renderers, sprites, texts, colliders and cameras (nothing is drawn).
using System.Linq;

namespace UnityEngine {
	public class Renderer : Component {
		[SerializeField] bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		/// <summary>World bounds, centred on the object.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, Size); } }
		internal virtual Vector3 Size { get { return Vector3.zero; } }
	}

	public class SpriteRenderer : Renderer {
		[SerializeField] Sprite m_Sprite;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
		internal override Vector3 Size { get { return m_Sprite == null ? Vector3.zero : m_Sprite.bounds.size; } }
	}

	public class MeshRenderer : Renderer { }

	/// <summary>An image of a size in world units (see EngineHost.BlankSprite).</summary>
	public class Sprite : Object {
		internal float width, height;

		public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(width, height, 0)); } }
	}

	public class TextMesh : Component {
		[SerializeField] string m_Text;

		public string text { get { return m_Text; } set { m_Text = value; } }
	}

	public class Collider : Component {
		[SerializeField] bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D {
		[SerializeField] Vector2 m_Size = new Vector2(1, 1);

		public Vector2 size { get { return m_Size; } set { m_Size = value; } }
	}

	public class Camera : Behaviour {
		/// <summary>The first enabled camera on an active live object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				return EngineHost.objects.Where(g => g.IsLive && g.activeInHierarchy && g.tag == "MainCamera")
					.SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);
			}
		}
	}
}
