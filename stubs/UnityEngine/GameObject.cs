// Part of the stand-in for the Unity engine: scene objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool assetRoot;	// made a prefab asset by EngineHost.MakeAsset
		internal bool keep;			// DontDestroyOnLoad

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			EngineHost.Refresh(this);
		}

		internal GameObject Root { get { return transform.parent is null ? this : transform.parent.gameObject.Root; } }
		internal bool IsAsset { get { return Root.assetRoot; } }
		internal bool IsLive { get { return !destroyed && !IsAsset; } }

		/// <summary>This object and everything under it, parents before children.</summary>
		internal IEnumerable<GameObject> Tree() {
			yield return this;
			foreach (Transform child in transform) {
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
			}
		}
		internal IEnumerable<MonoBehaviour> Behaviours() {
			return Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Serialization.FillDefaults(c);
			if (c is MonoBehaviour mb) EngineHost.Refresh(new[] { mb });
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		/// <summary>Components of this object and its children; those on inactive objects only when asked.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			return Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		/// <summary>Calls the named parameterless method on every MonoBehaviour of the object.</summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList()) {
				if (!mb.destroyed) Messages.Send(mb, methodName);
			}
		}

		/// <summary>The first active live scene object of that name, or null.</summary>
		public static GameObject Find(string name) {
			return EngineHost.objects.FirstOrDefault(g => g.IsLive && g.activeInHierarchy && g.name == name);
		}
	}
}
