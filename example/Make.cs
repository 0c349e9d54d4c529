// What a scene file holds, made in code: objects, placeholder sprites, buttons, texts, silent clips,
// and serialized fields set by name as Unity's scene loader sets them.
using System.Reflection;
using UnityEngine;

namespace Example {
	public static class Make {

		/// <summary>
		/// Sets a serialized field by name, private ones included, searching base classes. Returns c.
		/// </summary>
		public static T Set<T>(this T c, string field, object value) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (var type = c.GetType(); type != null; type = type.BaseType) {
				FieldInfo info = type.GetField(field, flags);
				if (info == null) continue;
				info.SetValue(c, value);
				return c;
			}
			throw new System.MissingFieldException(c.GetType().Name, field);
		}

		/// <summary>
		/// An empty object under parent (null: scene root) at a local position.
		/// </summary>
		public static GameObject Obj(string name, Transform parent, float x, float y, float z = 0) {
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		/// <summary>
		/// A root object that is a prefab asset: it and everything put under it never runs.
		/// </summary>
		public static GameObject Prefab(string name) {
			return EngineHost.MakeAsset(new GameObject(name));
		}

		public static GameObject Sprite(string name, Transform parent, float x, float y, float w = 1, float h = 1) {
			var go = Obj(name, parent, x, y);
			go.AddComponent<SpriteRenderer>().sprite = EngineHost.BlankSprite(name, w, h);
			return go;
		}

		/// <summary>
		/// A sprite that can be clicked: the collider covers the sprite.
		/// </summary>
		public static GameObject Button(string name, Transform parent, float x, float y, float w = 1, float h = 1) {
			var go = Sprite(name, parent, x, y, w, h);
			go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
			return go;
		}

		/// <summary>
		/// A button with a text label on a child object.
		/// </summary>
		public static GameObject Button(string name, Transform parent, float x, float y, string label) {
			var go = Button(name, parent, x, y, 2, 1);
			Text("Label", go.transform, 0, 0, label);
			return go;
		}

		public static TextMesh Text(string name, Transform parent, float x, float y, string text) {
			var go = Obj(name, parent, x, y);
			go.AddComponent<MeshRenderer>();
			var mesh = go.AddComponent<TextMesh>();
			mesh.text = text;
			return mesh;
		}

		public static GameObject Camera(float x, float y) {
			var go = Obj("Main Camera", null, x, y, -10);
			go.AddComponent<UnityEngine.Camera>();
			go.tag = "MainCamera";
			return go;
		}

		public static UnityEngine.Sprite[] Frames(string name, int count) {
			var frames = new UnityEngine.Sprite[count];
			for (int i = 0; i < count; i++) frames[i] = EngineHost.BlankSprite(name + i, 1, 1);
			return frames;
		}

		public static AudioClip Clip(string name, float seconds = 1) {
			return EngineHost.SilentClip(name, seconds);
		}
	}
}
