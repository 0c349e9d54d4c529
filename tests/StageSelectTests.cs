/*
 * Loads the stage select from save files made by Play.StartWith and checks the area buttons, the
 * stage buttons, the stage panel and the layout MenuManager.CreateButton builds. Buttons are
 * picked by index in creation order from Play.All. The main camera's x shows which page is on: 0
 * for the areas and 20 after area 1 opens. The stage buttons are the same objects for every area,
 * so their children show the area that was opened last.
 */
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

namespace Tests {
	public class StageSelectTests {
		/// <summary>
		/// An empty list, for a save with no clears or no medals.
		/// </summary>
		static readonly (int, int)[] None = new (int, int)[0];
		// Three medals in area 0: exactly what area 1 needs.
		static readonly (int, int)[] ThreeMedals = { (0, 0), (0, 1), (0, 2) };

		static float CameraX { get { return Play.Find("Main Camera").transform.position.x; } }

		/// <summary>
		/// activeSelf is read, not activeInHierarchy, so a child counts as shown even when its
		/// parent is hidden.
		/// </summary>
		static bool Shown(GameObject button, string child) {
			return Play.Child(button, child).activeSelf;
		}

		[Fact]
		public void AreaButtonsShowMedalsNeededRefuseWhenLockedAndOpenTheirStages() {
			Play.StartWith("StageSelect", new[] { (1, 3) }, ThreeMedals);
			var areas = Play.All("BtnArea(Clone)");
			// Area 2 needs 8 medals and only three are held, so only its lock is shown.
			Assert.Equal("0 3 8", string.Join(" ", areas.Select(a => Play.Child(a, "MedalsNeeded").GetComponent<TextMesh>().text)));
			Assert.Equal("False False True", string.Join(" ", areas.Select(a => Shown(a, "Lock"))));
			// A locked area plays se_refuse and leaves the camera where it was.
			Play.Click(areas[2]);
			Assert.Equal("se_refuse", EngineHost.PlayedClips.Last());
			Assert.Equal(0f, CameraX);
			Play.Click(areas[1]);
			Assert.Equal(20f, CameraX);
			var stages = Play.All("BtnStage(Clone)");
			// The clear at (1, 3) shows on the fourth button. The three medals are all in area 0,
			// so area 1's first button has no medal star.
			Assert.True(Shown(stages[3], "ClearStar"));
			Assert.False(Shown(stages[0], "MedalStar"));
		}

		[Fact]
		public void StageButtonsAreNumberedAndShowMedalOverClearOverNone() {
			Play.StartWith("StageSelect", new[] { (0, 0), (0, 1) }, new[] { (0, 1) });
			Play.Click(Play.All("BtnArea(Clone)")[0]);
			var stages = Play.All("BtnStage(Clone)");
			Assert.Equal("1 2 3 4 5 6 7 8", string.Join(" ", stages.Select(b => Play.Child(b, "Number").GetComponent<TextMesh>().text)));
			// Stage 0 is cleared only. Stage 1 has both, but only its medal star shows. Stage 2
			// has neither.
			Assert.Equal("clear medal none", string.Join(" ", stages.Take(3).Select(b =>
				Shown(b, "MedalStar") ? (Shown(b, "ClearStar") ? "both" : "medal") : Shown(b, "ClearStar") ? "clear" : "none")));
		}

		[Fact]
		public void FirstPressShowsStageAndMedalSecondPressOrStartLoadsGame() {
			Play.StartWith("StageSelect", None, ThreeMedals.Append((1, 2)).ToArray());
			Play.Click(Play.All("BtnArea(Clone)")[1]);
			var stages = Play.All("BtnStage(Clone)");
			// The first press only fills the panel: area 1 and stage 2 show one-based as 2 - 3,
			// and the medal at (1, 2) shows MedalGot.
			Play.Click(stages[2]);
			Assert.Equal("2 - 3", Play.Text("StageNo"));
			Assert.True(Play.Find("MedalGot").activeInHierarchy);
			// After Back and another area, the same slot shows its stage first.
			Play.Click("BtnBack");
			Play.Click(Play.All("BtnArea(Clone)")[0]);
			// The list from area 1 is reused: after Back and area 0, the same button shows stage 1
			// - 3 first instead of loading.
			Play.Click(stages[2]);
			Assert.Equal("1 - 3", Play.Text("StageNo"));
			Play.Click("BtnBack");
			Play.Click(Play.All("BtnArea(Clone)")[1]);
			Play.Click(stages[1]);
			Assert.Equal("2 - 2", Play.Text("StageNo"));
			Assert.False(Play.Find("MedalGot").activeInHierarchy);
			Assert.Equal("StageSelect", Application.loadedLevelName);
			// A second press on the shown stage loads Game. The saved numbers stay zero-based: (1,
			// 1).
			Play.Click(stages[1]);
			Assert.Equal("Game", Application.loadedLevelName);
			Assert.Equal((1, 1), (Play.Global.localData.areaNo, Play.Global.localData.stageNo));

			// A restart with the files kept, where BtnStart loads the stage the panel shows.
			Play.Start("StageSelect", keepFiles: true);
			EngineHost.Step(1);
			Play.Click(Play.All("BtnArea(Clone)")[1]);
			Play.Click(Play.All("BtnStage(Clone)")[4]);
			Play.Click("BtnStart");
			Assert.Equal("Game", Application.loadedLevelName);
			Assert.Equal((1, 4), (Play.Global.localData.areaNo, Play.Global.localData.stageNo));
		}

		[Fact]
		public void BackReturnsToAreasPlayMoreCallsAdAndCountsAreShown() {
			Play.StartWith("StageSelect", new[] { (0, 0), (0, 1), (0, 2) }, new[] { (0, 1) });
			// One medal and three clears read as 1 and 8 %.
			Assert.Equal("1", Play.Text("MedalCount"));
			Assert.Equal("8 %", Play.Text("ClearRate"));
			Play.Click(Play.All("BtnArea(Clone)")[0]);
			Play.Click("BtnBack");
			Assert.Equal(0f, CameraX);
			Play.Click("BtnPlaymore");
			// Play more calls GameFeatManager, whose lastCall records loadGF.
			Assert.Equal("loadGF", GameFeatManager.GetInstance().lastCall);
		}

		[Fact]
		public void CreateButtonOpensAreasByTwoClearsPlacesNumberedButtonsAndSignsClears() {
			Play.StartWith("StageSelect", new[] { (0, 0), (0, 2), (0, 3), (1, 0) }, None);
			var menu = Play.Find("_Manager").GetComponent<SheneStageSelect.MenuManager>();
			// The private _buttons array is read by reflection. Its first prefab is repeated four
			// times before CreateButton is called again.
			var prefab = ((SheneStageSelect.BtnStage[])typeof(SheneStageSelect.MenuManager)
				.GetField("_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu))[0];
			menu.Set("_buttons", Enumerable.Repeat(prefab, 4).ToArray()).CreateButton();
			// Area 0 holds three of the clears and area 1 one, and Header3 stays hidden.
			Assert.Equal("True True False", string.Join(" ", new[] { "Header1", "Header2", "Header3" }.Select(h => Play.Find(h).activeSelf)));
			// The first eight are the scene's own stage buttons, so only the newly made ones are
			// kept.
			var made = Play.All("BtnStage(Clone)").Skip(8).ToList();
			// Four buttons a row from x 20, two apart. The second area's row is at y -7.
			Assert.Equal("20,-1 22,-1 24,-1 26,-1 20,-7 22,-7 24,-7 26,-7", string.Join(" ", made.Select(b => b.transform.position.x + "," + b.transform.position.y)));
			Assert.Equal("1 2 3 4 1 2 3 4", string.Join(" ", made.Select(b => Play.Child(b, "Number").GetComponent<TextMesh>().text)));
			Assert.Equal("True False True True True False False False", string.Join(" ", made.Select(b => Shown(b, "ClearStar"))));
			var signs = Play.All("ClearSign(Clone)");
			// Each sign sits under a made button. Indexes 0, 2 and 3 are area 0's clears and 4 is
			// area 1's stage 0.
			Assert.Equal("0 2 3 4", string.Join(" ", signs.Select(s => made.IndexOf(s.transform.parent.gameObject))));
			// A sign sits 0.5 above its button.
			Assert.Equal(new Vector3(20, -0.5f, 0), signs[0].transform.position);
		}
	}
}
