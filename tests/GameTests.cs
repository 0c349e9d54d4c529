// Game scene tests: the example's stage played by clicks, checked by what the player sees.
using System.Linq;
using Example;
using Library;
using LibGame;
using SheneGame;
using UnityEngine;
using Xunit;

namespace Tests {
	public class GameTests {

		/// <summary>Starts a stage as the stage select does and runs until the player stands in the start room.</summary>
		static void StartGame(int area = 0, int stage = 0) {
			Play.Start("Game", area: area, stage: stage);
			EngineHost.Step(2);
		}

		static void Walk(params string[] names) {
			foreach (string name in names) Play.Click(name);
		}

		/// <summary>Clicks the frame of the held item showing that name.</summary>
		static void Select(string item) {
			Play.Click(EngineHost.SceneObjects().Single(g => g.name == "ItemFrame(Clone)" && g.transform.parent.GetComponent<TextMesh>().text == item));
		}

		/// <summary>The held items by slot of the bar: "name@slot ...".</summary>
		static string Held() {
			Transform bar = Play.Find("ItemBar").transform;
			return string.Join(" ", bar.GetComponentsInChildren<SheneGame.Item>().OrderBy(i => i.transform.position.x)
				.Select(i => i.GetComponent<TextMesh>().text + "@" + (i.transform.position - bar.position).x / 1.5f));
		}

		static bool Shown(string name) {
			GameObject go = EngineHost.SceneObjects().LastOrDefault(g => g.name == name);
			return go != null && go.activeInHierarchy && go.renderer.enabled;
		}

		static string Pos(string name) {
			return Play.Find(name).transform.position.ToString();
		}

		static string Frame(string name) {
			return Play.Find(name).GetComponent<SpriteRenderer>().sprite.name;
		}

		/// <summary>The in-game buttons shown and pressable.</summary>
		static string Buttons() {
			return string.Join(" ", new[] { "BtnLeft", "BtnRight", "BtnBack", "BtnPause", "BtnClose" }.Where(n => Shown(n) && Play.Clickable(n)));
		}

		static string Menu() {
			return string.Join(" ", new[] { "Blind", "BtnOtherRoom", "BtnNextRoom", "BtnReview", "LblStage", "BtnPlayMore" }.Where(Shown));
		}

		static AudioSource Music() {
			return Play.Find("_Manager").GetComponent<AudioSource>();
		}

		static void ClearSounds() {
			EngineHost.PlayedClips.Clear();
		}

		/// <summary>The short way out: the fridge code, the red key on the exit door (the medal first when asked).</summary>
		static void Escape(bool medal) {
			if (medal) Walk("BtnLeft", "BtnRight", "BtnLeft", "Curtain", "Medal");
			Walk("KeyC", "KeyA", "KeyB");
			Select("red key");
			Play.Click("ExitDoor");
		}

		[Fact]
		public void StartPlaysTheStageMusicInTheStartRoom() {
			StartGame(2, 5);
			Assert.Equal("stage6", Music().clip.name);
			Assert.True(Music().isPlaying && Music().loop);
			Assert.Equal("(28.0, 0.0, 0.0)", Pos("KitchenDoor"));
			Assert.Equal("(20.0, 0.0, -10.0)", Pos("Main Camera"));
			Assert.Equal("BtnLeft BtnPause", Buttons());
			Assert.Equal("STAGE 3 - 6", Play.Text("LblStage"));
		}

		[Fact]
		public void RoomButtonsMoveTheCameraAndTellTheRooms() {
			StartGame();
			string mouse = Pos("Mouse");
			Play.Click("BtnLeft");
			Assert.Equal("(0.0, 0.0, -10.0)", Pos("Main Camera"));
			Assert.Equal("BtnRight BtnPause", Buttons());
			Assert.Equal("(12.5, -4.0, 0.0)", mouse);
			Assert.Equal("(13.0, -4.0, 0.0)", Pos("Mouse"));
			Play.Click("Curtain");
			Assert.Equal("(7.0, 3.0, 0.0)", Pos("Curtain"));
			Play.Click("BtnRight");
			Assert.Equal("BtnLeft BtnPause", Buttons());
			Walk("Clock", "Clock", "ClockCabinet");
			Select("green key");
			Play.Click("KitchenDoor");
			Assert.Equal("BtnLeft BtnRight BtnPause", Buttons());
			Assert.False(Shown("KitchenLight"));
			Play.Click("BtnRight");
			Assert.Equal("(40.0, 0.0, -10.0)", Pos("Main Camera"));
			Assert.Equal("BtnLeft BtnPause", Buttons());
			Assert.True(Shown("KitchenLight"));
			Walk("Tile1", "Tile1", "Tile3", "Cupboard");
			Select("ladder");
			Walk("Hatch", "Ladder");
			Assert.Equal("(40.0, 15.0, -10.0)", Pos("Main Camera"));
			Assert.Equal("BtnBack", Buttons());
			Play.Click("BtnBack");
			Assert.Equal("(40.0, 0.0, -10.0)", Pos("Main Camera"));
			Assert.Equal("BtnLeft BtnPause", Buttons());
			Walk("BtnLeft", "BtnLeft", "Curtain");
			Assert.Equal("(9.5, 3.0, 0.0)", Pos("Curtain"));
			Assert.Equal("(15.0, -4.0, 0.0)", Pos("Mouse"));
		}

		[Fact]
		public void PauseShowsTheMenuAndTheIconAdUntilClosed() {
			StartGame();
			Play.Click("BtnPause");
			Assert.Equal("Blind BtnOtherRoom BtnReview LblStage BtnPlayMore", Menu());
			Assert.Equal("BtnClose", Buttons());
			Assert.True(GameFeatManager.GetInstance().iconAdVisible);
			Play.Click("BtnClose");
			Assert.Equal("", Menu());
			Assert.Equal("BtnLeft BtnPause", Buttons());
			Assert.False(GameFeatManager.GetInstance().iconAdVisible);
		}

		[Fact]
		public void ItemsArePickedUpSelectedAndUsed() {
			StartGame();
			Walk("Clock", "Clock", "ClockCabinet", "Cushion", "Cushion", "Cushion", "Hammer");
			Assert.Equal("green key@0 hammer@1", Held());
			string rest = Pos("Cursor");
			Select("hammer");
			Assert.Equal("(14.5, -6.5, 0.0)", Pos("Cursor"));
			Play.Click("SelectCanceler");
			Assert.Equal(rest, Pos("Cursor"));
			// KeyItem keeps the crate shut while the hammer is not selected.
			Play.Click("Crate");
			Assert.False(Shown("Whistle"));
			// The wrong item only knocks and is kept; the key opens the door and is used up.
			Select("hammer");
			ClearSounds();
			Play.Click("KitchenDoor");
			Assert.Equal("se_knock", string.Join(" ", EngineHost.PlayedClips));
			Assert.True(Shown("DoorClosed"));
			Select("green key");
			Play.Click("KitchenDoor");
			Assert.True(Shown("DoorOpen"));
			Assert.Equal("hammer@0", Held());
			Assert.Equal(rest, Pos("Cursor"));
			// With the hammer the crate opens, and PluginUseItem uses the hammer up.
			Select("hammer");
			Play.Click("Crate");
			Assert.True(Shown("Whistle"));
			Assert.Equal("", Held());
			// A pickup with no receiver leaves the room once taken.
			GameObject pin = null;
			EngineHost.Build(() => {
				pin = Make.Button("Pin", null, 25, 3);
				pin.AddComponent<SheneGame.Item>().types = ItemManager.ItemTypes.hashigo;
			});
			EngineHost.Step(1);
			Play.Click(pin);
			Assert.False(EngineHost.Click(pin));
			Assert.Equal("ladder@0", Held());
		}

		[Fact]
		public void ReceiversRunTheirPluginsOnceAFrameAndOnceUnlessReusable() {
			StartGame();
			ClearSounds();
			Walk("Cushion", "Cushion");
			Assert.Equal("se_locked se_locked", string.Join(" ", EngineHost.PlayedClips));
			Assert.Equal("(22.0, -3.0, 0.0)", Pos("Cushion"));
			Assert.True(EngineHost.Click(Play.Find("Cushion")));
			Assert.Equal("(24.0, -3.0, 0.0)", Pos("Cushion"));
			Assert.False(Shown("Hammer"));
			EngineHost.Step(1);
			Assert.True(Shown("Hammer"));
			EngineHost.Step(1);
			// Once only: the cushion stays drawn (render keep) but takes no click; the hammer is hidden.
			Assert.True(Shown("Cushion"));
			Assert.False(Play.Clickable("Cushion"));
			Play.Click("Hammer");
			Assert.False(Shown("Hammer"));
			Walk("LampSwitch", "LampSwitch");
			Assert.True(Shown("LampOff"));
			Assert.False(Shown("LampOn"));
			// The whistle's sender reaches the perch: the note shows, the bird flies its path and hides.
			Select("hammer");
			Walk("Crate", "Whistle");
			Assert.True(Shown("PerchNote"));
			Assert.Equal("(50.0, 21.0, 0.0)", Pos("Bird"));
			Assert.False(Shown("Bird"));
		}

		[Fact]
		public void FridgeLockOpensOnItsCodeOnly() {
			StartGame();
			ClearSounds();
			Walk("KeyA", "KeyB", "KeyC");
			Assert.Contains("se_buzzer", EngineHost.PlayedClips);
			Assert.False(Shown("FridgeOpen"));
			Walk("KeyC", "KeyA", "KeyB");
			Assert.True(Shown("FridgeOpen"));
			Assert.Equal("red key@0", Held());
		}

		[Fact]
		public void StartersRunOnClickMessageAndRoomOut() {
			StartGame();
			Play.Click("LampSwitch");
			Assert.True(Shown("LampOn"));
			// The dials read last first: 2 0 0 sends "002", 2 0 3 sends the drawer's "302".
			Walk("Dial1", "Dial1", "DialOpen");
			Assert.False(Shown("DrawerNote"));
			Walk("Dial3", "Dial3", "Dial3", "DialOpen");
			Assert.True(Shown("DrawerNote"));
			// The TV changes channel once on each room move; a click only knocks.
			string channel = Frame("TV");
			ClearSounds();
			Play.Click("TV");
			Assert.Equal("se_knock", string.Join(" ", EngineHost.PlayedClips));
			Assert.Equal("channel1", channel);
			Assert.Equal(channel, Frame("TV"));
			Play.Click("BtnLeft");
			Assert.Equal("channel2", Frame("TV"));
		}

		[Fact]
		public void SwitchStarterFiresWhenItsCatDies() {
			StartGame();
			ExEventStarter key = null;
			Cat cat = null;
			EngineHost.Build(() => {
				key = Make.Obj("CatKey", null, 20, 0).AddComponent<ExEventStarter>().Set("_startType", ExEventStarter.StartType.Switch);
				key.gameObject.AddComponent<PluginLocalFuncs>();
				cat = Make.Button("Cat", null, 22, 2).AddComponent<Cat>().Set("_cry", Make.Clip("cry"));
			});
			cat.SetKey(key);
			EngineHost.Run(1);
			Assert.False(Shown("MedalGot"));
			Play.Click("Cat");
			Assert.Contains("cry", EngineHost.PlayedClips);
			Assert.True(cat == null);
			Assert.True(Shown("MedalGot"));
		}

		[Fact]
		public void PluginsAndKeysWorkThePuzzles() {
			StartGame();
			// Rotate behind KeyRealMinute (no turn outside its minutes), KeyTargetAngle on the cabinet.
			var minutes = Play.Find("Clock").GetComponent<KeyRealMinute>().Set("_openMinStart", 60);
			Play.Click("Clock");
			minutes.Set("_openMinStart", 0);
			Walk("Clock", "ClockCabinet");
			Assert.Equal(90, Play.Find("Clock").transform.eulerAngles.z);
			Assert.Equal("", Held());
			// The engine may keep a whole angle just below it: 179.99998 opens a key set to 180.
			Play.Find("Clock").transform.eulerAngles = new Vector3(0, 0, 89.99998f);
			Walk("Clock", "ClockCabinet");
			Assert.Equal("green key@0", Held());
			// KeyEnables: the poster shows its text only with the lamp on (MultiChanger, EnableSetter).
			Play.Click("Poster");
			Assert.False(Shown("PosterText"));
			Walk("LampSwitch", "Poster");
			Assert.False(Shown("LampOff"));
			Assert.True(Shown("PosterText"));
			Walk("Dial1", "Dial1");
			Assert.Equal("digit2", Frame("Dial1"));
			// Positioner moves the curtain aside; LocalFuncs gives the medal.
			Walk("BtnLeft", "BtnRight", "BtnLeft", "Curtain", "Medal");
			Assert.Equal("(9.5, 3.0, 0.0)", Pos("Curtain"));
			Assert.True(Shown("MedalGot"));
			// ObjectChanger tiles (looping) and KeyChangerStates on the cupboard.
			Walk("Tile1", "Tile2", "Cupboard");
			Assert.Equal("green key@0", Held());
			Walk("Tile1", "Tile2", "Tile2", "Tile3", "Cupboard");
			Assert.Equal("blue red green", string.Join(" ", new[] { "Tile1", "Tile2", "Tile3" }.Select(t => Play.Find(t).GetComponentsInChildren<TextMesh>().Single().text)));
			Assert.Equal("green key@0 ladder@1", Held());
			// KeyIsClear: the shelf opens once stage 1-1 is cleared.
			Play.Click("Shelf");
			Assert.False(Shown("Trophy"));
			Play.Global.Clear(0, 0);
			Play.Click("Shelf");
			Assert.True(Shown("Trophy"));
		}

		[Fact]
		public void ClearPlaysTheGoalAndResultRecordsIt() {
			StartGame();
			Escape(true);
			Assert.Equal("clear", Music().clip.name);
			Assert.True(Music().isPlaying);
			Assert.Equal("", Buttons());
			GameObject[] cats = EngineHost.SceneObjects().Where(g => g.name == "GoalCat").ToArray();
			Assert.Equal(2, cats.Length);
			Assert.All(cats, c => Assert.True(c.renderer.enabled && c.transform.position.x > 34 && c.transform.position.x < 48));
			EngineHost.Run(5);
			Assert.All(cats, c => Assert.True(c == null));
			Assert.True(Shown("ResultShortCut"));
			Play.Click("ResultShortCut");
			Assert.Equal("Blind BtnOtherRoom BtnNextRoom BtnReview BtnPlayMore", Menu());
			Assert.True(GameFeatManager.GetInstance().iconAdVisible);
			Play.Start("Game", keepFiles: true);
			Assert.True(Play.Global.IsClear(0, 0) && Play.Global.HaveMedal(0, 0));
			// The last stage of an area gives the all-clear menu, without a next stage.
			StartGame(0, 7);
			Escape(false);
			Play.Click("ResultShortCut");
			Assert.Equal("Blind BtnOtherRoom BtnReview BtnPlayMore", Menu());
			Assert.True(Play.Global.IsClear(0, 7));
			Assert.False(Play.Global.HaveMedal(0, 7));
		}

		[Fact]
		public void NextStageAndStageSelectLeaveTheGame() {
			StartGame();
			Escape(false);
			Play.Click("ResultShortCut");
			GameObject man = Play.Find("_Manager");
			Assert.True(EngineHost.Click(Play.Find("BtnNextRoom")));
			EngineHost.Step(15);
			Assert.True(man != null);
			Assert.InRange(man.GetComponent<FadeControl>().color.a, 0.3f, 0.7f);
			EngineHost.Run(2);
			Assert.True(man == null);
			Assert.Equal("STAGE 1 - 2", Play.Text("LblStage"));
			Assert.Equal("stage2", Music().clip.name);
			Walk("BtnPause", "BtnOtherRoom");
			Assert.Equal("StageSelect", Application.loadedLevelName);
			Assert.False(GameFeatManager.GetInstance().iconAdVisible);
			// The Exit sequence, which no object of the example's stage starts: a door that leaves.
			StartGame();
			EngineHost.Build(() => {
				GameObject door = Make.Button("LeaveDoor", null, 20, 3);
				door.AddComponent<ReciverClick>();
				door.AddComponent<PluginSeqChanger>().Set("_moveSeq", Manager.SeqType.Exit);
			});
			EngineHost.Step(1);
			Play.Click("LeaveDoor");
			Assert.Equal("StageSelect", Application.loadedLevelName);
		}
	}
}
