// The host: does what Unity's player does for this game. It registers the scenes and prefabs, loads
// Title, runs frames and passes the user's clicks in (commands on standard input).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Library;

namespace Example {
	public static class Program {

		public static int Main(string[] args) {
			try {
				if (args.Length > 0) EngineHost.Platform = System.Enum.Parse<RuntimePlatform>(args[0], true);
				if (args.Length > 1) EngineHost.Language = System.Enum.Parse<SystemLanguage>(args[1], true);
			} catch (System.ArgumentException) {
				System.Console.Error.WriteLine("usage: Example [platform, e.g. IPhonePlayer] [language, e.g. Japanese]");
				return 1;
			}
			// The game's Debug.Log lines go to standard error, the host's answers to standard output.
			TextWriter output = System.Console.Out;
			System.Console.SetOut(System.Console.Error);
			Host.Start();
			string line;
			while ((line = System.Console.ReadLine()) != null) {
				if (!Host.Execute(line, output)) break;
			}
			return 0;
		}
	}

	public static class Host {

		public const float ClickSeconds = 2;
		/// <summary>
		/// What the camera sees around its position: one room (or screen) of the game.
		/// </summary>
		public const float ScreenHalfWidth = 10, ScreenHalfHeight = 7.5f;

		/// <summary>
		/// Registers the three scenes and the stage prefabs (StageData/Area{a}/{s}, one prefab for all).
		/// </summary>
		public static void Register() {
			EngineHost.RegisterScene(Common.MyEnum.Shenes.Title.ToString(), TitleScene.Build);
			EngineHost.RegisterScene(Common.MyEnum.Shenes.StageSelect.ToString(), StageSelectScene.Build);
			EngineHost.RegisterScene(Common.MyEnum.Shenes.Game.ToString(), GameScene.Build);
			EngineHost.Build(() => {
				GameObject stage = StagePrefab.Build();
				for (int a = 0; a < Common.MyConsts.MAX_AREA_NUM; a++) {
					for (int s = 0; s < Common.MyConsts.MAX_STAGE_NUM; s++) {
						EngineHost.RegisterResource(string.Format("StageData/Area{0}/{1}", a, s), stage);
					}
				}
			});
		}

		/// <summary>
		/// Registers everything, loads Title and runs it as long as a click does.
		/// </summary>
		public static void Start() {
			Register();
			EngineHost.Load(Common.MyEnum.Shenes.Title.ToString());
			EngineHost.Run(ClickSeconds);
		}

		/// <summary>
		/// Runs one command (list, click N, wait S, quit); returns false on quit.
		/// </summary>
		public static bool Execute(string command, TextWriter output) {
			string[] words = command.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			float seconds;
			switch (words[0]) {
			case "list":
				List(output);
				break;
			case "click":
				Click(words.Length > 1 ? words[1] : "", output);
				break;
			case "wait":
				if (words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0) {
					EngineHost.Run(seconds);
				} else {
					output.WriteLine("wait needs seconds, e.g. wait 1.5");
				}
				break;
			case "quit":
				return false;
			default:
				output.WriteLine("unknown command '" + words[0] + "' (list, click N, wait S, quit)");
				break;
			}
			return true;
		}

		/// <summary>
		/// The objects that can be clicked now, in creation order (numbered from 1): on screen, active, with an enabled collider.
		/// </summary>
		public static List<GameObject> Clickables() {
			return EngineHost.SceneObjects().Where(go => EngineHost.IsClickable(go) && OnScreen(go)).ToList();
		}

		/// <summary>
		/// Whether the camera sees the object's position (everything counts when there is no camera).
		/// </summary>
		public static bool OnScreen(GameObject go) {
			Camera cam = Camera.main;
			if (cam == null) return true;
			Vector3 d = go.transform.position - cam.transform.position;
			return System.Math.Abs(d.x) <= ScreenHalfWidth && System.Math.Abs(d.y) <= ScreenHalfHeight;
		}

		/// <summary>
		/// Clicks object N of the list (or the first one of that name), then runs two seconds of frames.
		/// </summary>
		static void Click(string which, TextWriter output) {
			List<GameObject> list = Clickables();
			int n;
			if (!int.TryParse(which, out n)) n = list.FindIndex(go => go.name == which) + 1;
			if (n < 1 || n > list.Count) {
				output.WriteLine("no object '" + which + "' to click (1-" + list.Count + ")");
				return;
			}
			output.WriteLine("click " + n + ": " + list[n - 1].name);
			EngineHost.Click(list[n - 1]);
			EngineHost.Run(ClickSeconds);
		}

		public static void List(TextWriter output) {
			output.WriteLine("scene: " + Application.loadedLevelName);
			var shown = new HashSet<TextMesh>();
			output.WriteLine("clickable:");
			List<GameObject> list = Clickables();
			for (int i = 0; i < list.Count; i++) {
				output.WriteLine("  " + (i + 1) + ": " + list[i].name + Describe(list[i], shown));
			}
			output.WriteLine("texts:");
			foreach (GameObject go in EngineHost.SceneObjects()) {
				TextMesh text = go.GetComponent<TextMesh>();
				if (Visible(text) && OnScreen(go) && !shown.Contains(text)) output.WriteLine("  " + go.name + ": \"" + text.text + "\"");
			}
			output.WriteLine("music: " + Music());
			Vector3 cam = Camera.main != null ? Camera.main.transform.position : Vector3.zero;
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "camera: ({0:0.##}, {1:0.##}, {2:0.##})", cam.x, cam.y, cam.z));
			ManagerBase man = ManagerBase.GetManagerBase();
			FadeControl fade = man != null ? man.GetComponent<FadeControl>() : null;
			output.WriteLine("fade: " + (fade != null ? fade.color.a.ToString("0.##", CultureInfo.InvariantCulture) : "none"));
			GameFeatManager ad = GameFeatManager.GetInstance();
			output.WriteLine("ad: icon " + (ad.iconAdVisible ? "shown" : "hidden") + ", last call " + (ad.lastCall ?? "none")
				+ ", banner refreshes " + AdMobManager.instance.refreshCount);
			output.WriteLine("url: " + (EngineHost.LastUrl ?? "none"));
		}

		/// <summary>
		/// The texts and frames shown on a clickable object and its children; else its parent's own text; else its sprite.
		/// </summary>
		static string Describe(GameObject go, HashSet<TextMesh> shown) {
			string s = "";
			foreach (Transform t in go.GetComponentsInChildren<Transform>()) {
				TextMesh text = t.GetComponent<TextMesh>();
				if (Visible(text)) { s += " \"" + text.text + "\""; shown.Add(text); }
				AnimatorFrameControler frames = t.GetComponent<AnimatorFrameControler>();
				if (frames != null && t.gameObject.activeInHierarchy) s += " [frame " + frames._nowFrame + "]";
			}
			Transform parent = go.transform.parent;
			TextMesh label = parent != null ? parent.GetComponent<TextMesh>() : null;
			if (s == "" && Visible(label)) { s = " \"" + label.text + "\""; shown.Add(label); }
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
			if (s == "" && sprite != null && sprite.sprite != null && sprite.sprite.name != go.name) s = " <" + sprite.sprite.name + ">";
			return s;
		}

		static bool Visible(TextMesh text) {
			if (text == null || !text.gameObject.activeInHierarchy) return false;
			Renderer r = text.GetComponent<Renderer>();
			return r == null || r.enabled;
		}

		/// <summary>
		/// Music: sources playing a looping clip, and the JukeBox.
		/// </summary>
		static string Music() {
			var playing = new List<string>();
			foreach (GameObject go in EngineHost.SceneObjects()) {
				foreach (AudioSource source in go.GetComponents<AudioSource>()) {
					if (!source.isPlaying || source.clip == null || !(source.loop || go.GetComponent<JukeBox>() != null)) continue;
					playing.Add(string.Format(CultureInfo.InvariantCulture, "{0} (volume {1:0.##})", source.clip.name, source.volume));
				}
			}
			string listener = string.Format(CultureInfo.InvariantCulture, ", listener volume {0:0.##}", AudioListener.volume);
			return (playing.Count == 0 ? "none" : string.Join(", ", playing)) + listener;
		}
	}
}
