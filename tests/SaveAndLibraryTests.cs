using System.IO;
using System.Linq;
using System.Text;
using Common;
using Example;
using Library;
using UnityEngine;
using Xunit;

namespace Tests {
	public class SaveAndLibraryTests {
		[Fact]
		public void ProgressAndSettingsSurviveRestartEncryptedAndDamagedFilesStartFresh() {
			// One clear and one medal at area 0 stage 0 are saved. Muting and then pressing start
			// writes the settings file as well.
			Play.StartWith("Title", new[] { (0, 0) }, new[] { (0, 0) });
			Play.Click("BtnMute");
			Play.Click("BtnStart");
			string save = Path.Combine(Play.DataPath, "mgm.chk"), config = Path.Combine(Play.DataPath, "config.chk");
			foreach (string file in new[] { save, config }) {
				// Latin1 maps every byte to one char, so any file decodes. The check is only that
				// the word Data cannot be read in either file.
				Assert.DoesNotContain("Data", Encoding.Latin1.GetString(File.ReadAllBytes(file)));
			}
			Play.Start("Title", keepFiles: true);
			Assert.Equal(0f, AudioListener.volume);
			Play.Click("BtnStart");
			// Both texts are joined so the medal count and the clear rate are checked in one
			// assert.
			Assert.Equal("1 4 %", Play.Text("MedalCount") + " " + Play.Text("ClearRate"));

			// Each damaged file starts fresh on its own.
			File.WriteAllText(save, "damaged");
			Play.Start("Title", keepFiles: true);
			// Only mgm.chk was damaged, so the mute in config.chk is still read and the volume
			// stays at zero.
			Assert.Equal(0f, AudioListener.volume);
			Play.Click("BtnStart");
			// Progress starts fresh: the medal saved at (0, 0) is gone.
			Assert.Equal("0", Play.Text("MedalCount"));
			File.WriteAllText(config, "damaged");
			Play.Start("Title", keepFiles: true);
			// With config.chk damaged too, the sound returns to full volume.
			Assert.Equal(1f, AudioListener.volume);
		}

		[Fact]
		public void Window2DBuildsFrameAndColliderAndSimpleLinerLaysOutGrids() {
			EngineHost.Reset();
			Window2D window = null;
			SimpleLiner liner = null;
			EngineHost.Build(() => {
				GameObject piece = Make.Prefab("Piece");
				piece.AddComponent<SpriteRenderer>().sprite = EngineHost.BlankSprite("piece", 1, 1);
				window = Make.Obj("Window", null, 10, 0).AddComponent<Window2D>();
				// Six frames are given: corners use frames 0 to 3, the sides frame 4 and the top
				// and bottom edges frame 5, as the expected string shows.
				window.window = piece.AddComponent<AnimatorFrameControler>().Set("_frames", Make.Frames("frame", 6));
				window.width = 4;
				window.height = 3;
				var cells = Enumerable.Range(0, 5).Select(i => Make.Obj("Cell", null, 0, 0)).ToList();
				liner = Make.Obj("Grid", null, -5, 5).AddComponent<SimpleLiner>()
					.Set("_list", cells).Set("_isStartRun", true).Set("_col", 2).Set("_offsetX", 1f).Set("_offsetY", -1f);
			});
			EngineHost.Step(1);
			var pieces = window.GetComponentsInChildren<AnimatorFrameControler>().Select(p => p.transform.position + ":" + p._nowFrame);
			// Window at x 10, width 4, height 3: the corners sit at 10 ± 2 and ± 1.5, and the edge
			// pieces fill x 9 to 11 and y ± 0.5.
			Assert.Equal("(8.0, 1.5, 0.0):0 (12.0, 1.5, 0.0):1 (8.0, -1.5, 0.0):2 (12.0, -1.5, 0.0):3 "
				+ "(9.0, 1.5, 0.0):5 (10.0, 1.5, 0.0):5 (11.0, 1.5, 0.0):5 (9.0, -1.5, 0.0):5 (10.0, -1.5, 0.0):5 (11.0, -1.5, 0.0):5 "
				+ "(8.0, 0.5, 0.0):4 (8.0, -0.5, 0.0):4 (12.0, 0.5, 0.0):4 (12.0, -0.5, 0.0):4", string.Join(" ", pieces));
			// The collider is one larger than the window each way: 4 + 1 by 3 + 1.
			Assert.Equal(new Vector2(5, 4), window.GetComponent<BoxCollider2D>().size);
			// Cell i goes to (-5 + i % 2, 5 - i / 2), so with two columns cell 4 starts the third
			// row at (-5, 3).
			Assert.Equal("(-5.0, 5.0, 0.0) (-4.0, 5.0, 0.0) (-5.0, 4.0, 0.0) (-4.0, 4.0, 0.0) (-5.0, 3.0, 0.0)",
				string.Join(" ", Play.All("Cell").Select(c => c.transform.position)));

			// The stage buttons: four a row from StageRow, and placed as the buttons' rest.
			Play.Start("StageSelect");
			EngineHost.Step(1);
			var stages = Play.All("BtnStage(Clone)");
			Assert.Equal("(17.0, 1.0, 0.0) (19.0, 1.0, 0.0) (21.0, 1.0, 0.0) (23.0, 1.0, 0.0) (17.0, -1.0, 0.0) (19.0, -1.0, 0.0) (21.0, -1.0, 0.0) (23.0, -1.0, 0.0)",
				string.Join(" ", stages.Select(b => b.transform.position)));
			// After the press and the two seconds Click runs, the button is back at its place.
			Play.Click(stages[5]);
			Assert.Equal(new Vector3(19, -1, 0), stages[5].transform.position);
			// Under a parent off the origin, the button comes back where it was placed.
			stages[6].transform.parent = Play.Find("StageButtons").transform;
			// SetNewPosition2D takes a world position here, so (21, -1) holds although the parent
			// is elsewhere.
			stages[6].GetComponent<SheneStageSelect.BtnStage>().SetNewPosition2D(new Vector2(21, -1));
			Play.Click(stages[6]);
			Assert.Equal(new Vector3(21, -1, 0), stages[6].transform.position);
		}

		[Fact]
		public void ITweenMoverStartsOnPathWithOffsetZLoopsOrHidesAtTheEnd() {
			EngineHost.Reset();
			// iTweenPath.paths is static and outlives EngineHost.Reset, so paths left by earlier
			// tests are cleared first.
			iTweenPath.paths.Clear();
			GameObject once = null, loop = null;
			EngineHost.Build(() => {
				once = Make.Button("Once", null, 5, 5);
				// Path P is 3 long and the speed is 3, so one pass takes one second. Loop finds
				// the same path by name.
				once.AddComponent<iTweenPath>().Set("pathName", "P").Set("nodes", new[] { Vector3.zero, new Vector3(3, 0, 0) }.ToList());
				once.AddComponent<iTweenMover>().Set("_speed", 3f).Set("_isStartMove", true).Set("_isReadyPath", true)
					.Set("_isComplateHide", true).Set("offsetZ", 1f);
				loop = Make.Button("Loop", null, 5, 5);
				loop.AddComponent<iTweenMover>().Set("_pathName", "P").Set("_speed", 3f).Set("_isStartMove", true).Set("_isReadyPath", true)
					.Set("_isComplateHide", true).Set("_loopType", iTween.LoopType.loop);
			});
			EngineHost.Step(1);
			Assert.Equal("(0.0, 0.0, 1.0)", once.transform.position.ToString());
			EngineHost.Run(0.5f);
			// Half a second in, x is 3 × 0.5 = 1.5, and offsetZ 1 holds z.
			Assert.Equal("(1.5, 0.0, 1.0)", once.transform.position.ToString());
			EngineHost.Run(1);
			Assert.Equal("(3.0, 0.0, 1.0)", once.transform.position.ToString());
			// Hidden at the end: no sprite is drawn and no click is taken.
			Assert.False(once.GetComponent<SpriteRenderer>().enabled || EngineHost.IsClickable(once));
			// Loop has no offsetZ. At 1.5 s it is 0.5 s into its second pass, so x is 1.5, and it
			// stays shown.
			Assert.Equal("(1.5, 0.0, 0.0)", loop.transform.position.ToString());
			Assert.True(loop.GetComponent<SpriteRenderer>().enabled && EngineHost.IsClickable(loop));
		}

		[Fact]
		public void ScenesFadeInAndOutButtonsPressAndComeBackOnlyWhenReusableExEditorCreates() {
			Play.Start("Title");
			FadeControl fade = Play.Find("_Manager").GetComponent<FadeControl>();
			Assert.True(fade.color.a > 0.9f);
			EngineHost.Run(1);
			Assert.Equal(0f, fade.color.a);

			GameObject mute = Play.Find("BtnMute"), start = Play.Find("BtnStart");
			// While held down, the button shifts by (0.05, -0.05) and takes no clicks until
			// released.
			mute.SendMessage("OnMouseDown");
			Assert.Equal(new Vector3(5.05f, -4.05f, 0), mute.transform.position);
			Assert.False(EngineHost.IsClickable(mute));
			mute.SendMessage("OnMouseUp");
			Assert.Equal(new Vector3(5, -4, 0), mute.transform.position);
			Assert.True(EngineHost.IsClickable(mute));
			Assert.True(EngineHost.Click(start));
			Assert.False(EngineHost.IsClickable(start));
			// Fifteen frames after start the scene is still Title and the fade is halfway out.
			EngineHost.Step(15);
			Assert.Equal("Title", Application.loadedLevelName);
			Assert.InRange(fade.color.a, 0.4f, 0.6f);
			EngineHost.Run(1);
			Assert.Equal("StageSelect", Application.loadedLevelName);

			ExEditor editor = null;
			EngineHost.Build(() => {
				editor = Make.Obj("Editor", null, 0, 0).AddComponent<ExEditor>();
				editor._objects = new[] { Make.Prefab("A"), Make.Prefab("B") };
				// _no = 1 picks the second prefab, so one B(Clone) is made.
				editor._no = 1;
			});
			editor.CreateObj();
			Assert.Single(Play.All("B(Clone)"));
		}
	}
}
