// Test helpers: start the example's scenes on the stand-in engine as a fresh run, click by name, read what a user sees.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common;
using Example;
using Library;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
	public static class Play {

		static Play() {
			// Before any game class reads it (MyConsts keeps the path): the tests' own save folder.
			EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "room-escape-tests");
		}

		public static string DataPath { get { return EngineHost.DataPath; } }

		/// <summary>
		/// A new run of the program: the engine and the GlobalManager made anew, the save files kept or not.
		/// Loads the scene and runs one frame, so every Start has run. area and stage are handed on as the
		/// stage select would; language and platform, when given, are the system's.
		/// </summary>
		public static void Start(string scene, bool keepFiles = false, int area = 0, int stage = 0,
				SystemLanguage? language = null, RuntimePlatform? platform = null) {
			EngineHost.Reset();
			if (language != null) EngineHost.Language = language.Value;
			if (platform != null) EngineHost.Platform = platform.Value;
			typeof(Singleton<GlobalManager>).GetField("sInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(GameFeatManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			iTweenPath.paths.Clear();
			if (!keepFiles) {
				foreach (string file in Directory.GetFiles(DataPath)) File.Delete(file);
			}
			Global.localData.SetAreaNo(area);
			Global.localData.SetStageNo(stage);
			Host.Register();
			EngineHost.Load(scene);
			EngineHost.Step(1);
		}

		/// <summary>
		/// A fresh run from save files holding only these clears and medals (area, stage), one frame on
		/// (buttons made in a Start start the frame after).
		/// </summary>
		public static void StartWith(string scene, (int, int)[] clears, (int, int)[] medals) {
			Start(scene);
			foreach (var (a, s) in clears) Global.Clear(a, s);
			foreach (var (a, s) in medals) Global.MedalGet(a, s);
			Global.SaveGameFile();
			Start(scene, keepFiles: true);
			EngineHost.Step(1);
		}

		public static GlobalManager Global { get { return Singleton<GlobalManager>.GetInstance(); } }

		/// <summary>The newest live scene object of that name.</summary>
		public static GameObject Find(string name) {
			GameObject go = EngineHost.SceneObjects().LastOrDefault(g => g.name == name);
			Assert.True(go != null, "no object " + name);
			return go;
		}

		/// <summary>Every live scene object of that name, in creation order.</summary>
		public static List<GameObject> All(string name) {
			return EngineHost.SceneObjects().Where(g => g.name == name).ToList();
		}

		/// <summary>The object of that name under go (itself included), active or not.</summary>
		public static GameObject Child(GameObject go, string name) {
			return go.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
		}

		/// <summary>Clicks as the user does (it must be clickable), then runs two seconds.</summary>
		public static void Click(string name) {
			Click(Find(name));
		}

		public static void Click(GameObject go) {
			Assert.True(EngineHost.Click(go), go.name + " is not clickable");
			EngineHost.Run(Host.ClickSeconds);
		}

		public static bool Clickable(string name) {
			return EngineHost.SceneObjects().Any(g => g.name == name && EngineHost.IsClickable(g));
		}

		public static string Text(string name) {
			return Find(name).GetComponent<TextMesh>().text;
		}

		public static string List() {
			var output = new StringWriter();
			Host.List(output);
			return output.ToString();
		}
	}
}
