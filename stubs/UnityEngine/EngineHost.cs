// Part of the stand-in for the Unity engine: the hooks a host program drives it with (not Unity API), and the frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public static class EngineHost {
		public const float FrameSeconds = 1f / 30f;	// Time.deltaTime is always this

		internal static readonly List<GameObject> objects = new List<GameObject>();	// every GameObject not yet gone, creation order
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<AudioSource> playing = new List<AudioSource>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
		internal static string pendingLoad;
		internal static int frameCount;
		static int _deferDepth;
		static string _dataPath;

		public static RuntimePlatform Platform { get; set; } = DefaultPlatform();
		public static SystemLanguage Language { get; set; } = DefaultLanguage();
		/// <summary>Application.persistentDataPath; the folder is created when read.</summary>
		public static string DataPath {
			get {
				if (string.IsNullOrEmpty(_dataPath)) {
					string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
					_dataPath = Path.Combine(string.IsNullOrEmpty(root) ? Path.GetTempPath() : root, "RoomEscapeStandIn");
				}
				Directory.CreateDirectory(_dataPath);
				return _dataPath;
			}
			set { _dataPath = value; }
		}
		public static string LastUrl { get; internal set; }
		public static List<string> PlayedClips { get; } = new List<string>();

		static RuntimePlatform DefaultPlatform() {
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
			if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
			return RuntimePlatform.LinuxPlayer;
		}
		static SystemLanguage DefaultLanguage() {
			switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "ja": return SystemLanguage.Japanese;
				case "en": return SystemLanguage.English;
				default: return SystemLanguage.Unknown;
			}
		}

		public static void RegisterScene(string name, Action build) { _scenes[name] = build; }
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }

		/// <summary>The root GameObject of obj becomes a prefab asset: outside the scene, never run.</summary>
		public static T MakeAsset<T>(T obj) where T : Object {
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.Root.assetRoot = true;
			return obj;
		}

		public static Sprite BlankSprite(string name, float width, float height) {
			return new Sprite { name = name, width = width, height = height };
		}
		public static AudioClip SilentClip(string name, float seconds) {
			return new AudioClip { name = name, seconds = seconds };
		}

		/// <summary>
		/// Runs build with Awake/OnEnable held back; then every live scene object gets them, component by
		/// component in creation order.
		/// </summary>
		public static void Build(Action build) {
			_deferDepth++;
			try { build(); }
			finally { _deferDepth--; }
			// Unity sets no order between objects here; this creation order is the stub's own.
			if (_deferDepth == 0) Refresh(SceneBehaviours().OrderBy(mb => mb.id));
		}

		/// <summary>Loads a scene now: scene objects not kept by DontDestroyOnLoad go, then its builder runs.</summary>
		public static void Load(string name) {
			Action build;
			if (!_scenes.TryGetValue(name, out build)) throw new ArgumentException("No scene registered as '" + name + "'.");
			foreach (GameObject go in objects.Where(g => g.IsLive && g.transform.parent is null && !g.keep).ToList()) DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			Application.loadedLevelName = name;
			Build(build);
		}

		public static void Step(int frames) {
			for (int i = 0; i < frames; i++) Frame();
		}
		public static void Run(float seconds) {
			Step((int)Math.Ceiling(seconds / FrameSeconds - 1e-4));
		}

		/// <summary>
		/// Unity also sends FixedUpdate and LateUpdate each frame; this loop sends only Start and
		/// Update.
		/// </summary>
		static void Frame() {
			frameCount++;
			List<MonoBehaviour> behaviours = SceneBehaviours().ToList();
			foreach (MonoBehaviour mb in behaviours) {
				if (mb.started || !mb.awoken || !IsOn(mb)) continue;
				mb.started = true;
				Messages.Send(mb, "Start");
			}
			foreach (MonoBehaviour mb in behaviours) {
				if (mb.started && IsOn(mb)) Messages.Send(mb, "Update");
			}
			foreach (Coroutine co in coroutines.ToList()) {
				if (co.frame >= frameCount) continue;
				// The yielded value is ignored: each routine steps once a frame, where Unity
				// would, for example, wait out a WaitForSeconds.
				if (co.owner.destroyed || !co.routine.MoveNext()) coroutines.Remove(co);
			}
			foreach (AudioSource source in playing.ToList()) {
				if (source.destroyed) playing.Remove(source);
				else source.Advance(FrameSeconds);
			}
			while (pendingDestroy.Count > 0) {
				Object obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				DestroyNow(obj);
			}
			objects.RemoveAll(g => g.destroyed);
			if (pendingLoad != null) {
				string name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		public static bool IsClickable(GameObject go) {
			// Unity fires mouse events only on the collider a ray from the pointer hits; here any
			// enabled collider makes the object clickable, wherever it is and whatever lies in
			// front.
			return go != null && go.IsLive && go.activeInHierarchy
				&& go.components.Any(c => (c is Collider col && col.enabled) || (c is Collider2D col2 && col2.enabled));
		}

		/// <summary>When clickable: OnMouseDown, then OnMouseUp, to each MonoBehaviour on the object.</summary>
		public static bool Click(GameObject go) {
			if (!IsClickable(go)) return false;
			List<MonoBehaviour> targets = go.components.OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour mb in targets) if (!mb.destroyed) Messages.Send(mb, "OnMouseDown");
			// Unity would also send OnMouseUpAsButton and would take these from real input; here a
			// click sends just these two, in one call.
			foreach (MonoBehaviour mb in targets) if (!mb.destroyed) Messages.Send(mb, "OnMouseUp");
			return true;
		}

		/// <summary>Live scene objects (no assets), creation order, active or not.</summary>
		public static List<GameObject> SceneObjects() {
			return objects.Where(g => g.IsLive).ToList();
		}

		/// <summary>Everything gone and cleared, as at start; DataPath stays.</summary>
		public static void Reset() {
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			playing.Clear();
			resources.Clear();
			_scenes.Clear();
			pendingLoad = null;
			frameCount = 0;
			_deferDepth = 0;
			LastUrl = null;
			PlayedClips.Clear();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Random.Reseed();
			Platform = DefaultPlatform();
			Language = DefaultLanguage();
		}

		// ---- lifecycle ----

		static IEnumerable<MonoBehaviour> SceneBehaviours() {
			return objects.Where(g => g.IsLive).SelectMany(g => g.components.OfType<MonoBehaviour>());
		}
		static bool IsOn(MonoBehaviour mb) {
			return !mb.destroyed && mb.go.IsLive && mb.go.activeInHierarchy && mb.enabled;
		}

		internal static void Refresh(GameObject go) { Refresh(go.Behaviours()); }

		/// <summary>
		/// OnDisable for those no longer on; then, unless held back, Awake (once, on an active object) and
		/// OnEnable for those now on.
		/// </summary>
		internal static void Refresh(IEnumerable<MonoBehaviour> behaviours) {
			List<MonoBehaviour> list = behaviours.ToList();
			foreach (MonoBehaviour mb in list) {
				if (mb.onEnabled && !IsOn(mb)) Disable(mb);
			}
			if (_deferDepth > 0) return;
			foreach (MonoBehaviour mb in list) {
				if (mb.destroyed || !mb.go.IsLive || !mb.go.activeInHierarchy) continue;
				if (!mb.awoken) {
					mb.awoken = true;
					Messages.Send(mb, "Awake");
				}
				if (!mb.onEnabled && IsOn(mb)) {
					mb.onEnabled = true;
					Messages.Send(mb, "OnEnable");
				}
			}
		}

		static void Disable(MonoBehaviour mb) {
			mb.onEnabled = false;
			Messages.Send(mb, "OnDisable");
		}

		static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			if (obj is GameObject go) {
				foreach (MonoBehaviour mb in go.Behaviours()) if (mb.onEnabled) Disable(mb);
				go.transform.Attach(null);
				foreach (GameObject g in go.Tree().ToList()) {
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
			} else if (obj is Transform) {
				Debug.Log("Destroying a Transform is not allowed; destroy its GameObject.");
			} else if (obj is Component c) {
				if (c is MonoBehaviour mb && mb.onEnabled) Disable(mb);
				c.go.components.Remove(c);
				c.destroyed = true;
			} else {
				obj.destroyed = true;
			}
		}
	}
}
