// Test helpers: start the example's scenes on the stand-in engine as a fresh run, click by name, read what a user sees.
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
		/// stage select would.
		/// </summary>
		public static void Start(string scene, bool keepFiles = false, int area = 0, int stage = 0) {
			EngineHost.Reset();
			typeof(Singleton<GlobalManager>).GetField("sInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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

		public static GlobalManager Global { get { return Singleton<GlobalManager>.GetInstance(); } }

		/// <summary>The newest live scene object of that name.</summary>
		public static GameObject Find(string name) {
			GameObject go = EngineHost.SceneObjects().LastOrDefault(g => g.name == name);
			Assert.True(go != null, "no object " + name);
			return go;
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
