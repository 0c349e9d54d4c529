// The Game scene as its scene file would hold it; the stage itself is a prefab (StagePrefab).
using System.Collections.Generic;
using UnityEngine;
using Library;
using SheneGame;

namespace Example {
	public static class GameScene {

		static readonly string[] ItemNames = {
			"cucumber", "ladder", "green key", "blue key", "red key", "candy", "bucket", "flower",
			"mop", "box", "eraser", "scoop", "coin", "hammer", "seed", "pen"
		};

		public static void Build() {
			// A single silent button clip, one second long, is shared by every button in this
			// scene that gets an audio clip.
			AudioClip se = Make.Clip("se_button");

			// The managers come first, so their Start runs before the camera's (RoomCameraManager reads StageManager).
			var man = Make.Obj(Common.MyConsts.MANAGER_NAME, null, 0, 0);
			// The manager object gets a bare AudioSource with no clip set here.
			man.AddComponent<AudioSource>();
			var manager = man.AddComponent<Manager>();
			var uiMan = man.AddComponent<SheneGame.UIManager>();
			man.AddComponent<EventManager>();
			var musicMan = man.AddComponent<MusicManager>();
			var goalMan = man.AddComponent<GoalManager>();
			var menuMan = man.AddComponent<SheneGame.MenuManager>();
			var stageMan = man.AddComponent<StageManager>();
			var itemMan = man.AddComponent<ItemManager>();

			// The camera carries the on-screen UI: room buttons (no labels: UIManager hides only their own sprite), inventory, menus.
			var cam = Make.Camera(20, 0);
			// Set writes the named field by reflection and returns the component, so calls chain.
			// A misspelt field name throws MissingFieldException while the scene is being built.
			// The 20 by 15 grid matches the host's view of one room: half-widths of 10 and 7.5.
			var roomCam = cam.AddComponent<RoomCameraManager>().Set("_offset", Vector2.zero).Set("_gridSize", new Vector2(20, 15));
			Transform ui = cam.transform;

			// The room-move buttons are 2 by 1 sprites whose collider covers the sprite. They sit
			// at x -8 and x 8, and at y -4 for Back.
			var left = Make.Button("BtnLeft", ui, -8, 0, 2, 1).AddComponent<BtnRoomMove>().Set("_moveVector", BtnRoomMove.moveVector.left);
			var right = Make.Button("BtnRight", ui, 8, 0, 2, 1).AddComponent<BtnRoomMove>().Set("_moveVector", BtnRoomMove.moveVector.right);
			var back = Make.Button("BtnBack", ui, 0, -4, 2, 1).AddComponent<BtnRoomMove>().Set("_moveVector", BtnRoomMove.moveVector.Back);
			// Pause and close are both BtnPause and share the spot (8, 5). UIManager receives them
			// as separate fields.
			var pause = Make.Button("BtnPause", ui, 8, 5, 2, 1).AddComponent<BtnPause>();
			var close = Make.Button("BtnClose", ui, 8, 5, 2, 1).AddComponent<BtnPause>();
			// The array initializer compiles only because these components are ButtonManager
			// types. That shared base is what lets one loop set the clip on all five.
			foreach (ButtonManager b in new ButtonManager[] { left, right, back, pause, close }) b.audioClip = se;

			// Taps on empty space cancel the item selection.
			var canceler = Make.Button("SelectCanceler", ui, 0, 0, 20, 15).AddComponent<BtnSelectCanceler>();

			// Inventory: a row along the bottom and a cursor on the selected item.
			var bar = Make.Obj("ItemBar", ui, -7, -6.5f, 10);
			// Items are laid out from the bar's own transform in 1.5-unit steps along x, starting
			// at (-7, -6.5). The bar sits at z 10.
			var liner = bar.AddComponent<Liner>().Set("_step", new Vector3(1.5f, 0, 0));
			liner._linerBase = bar.transform;
			var cursor = Make.Sprite("Cursor", ui, -9, -6.5f);

			// The medal text starts inactive. It is handed to Manager through a field named
			// "_meadl", and Set needs that spelling exactly.
			var medal = Make.Text("MedalGot", ui, -8, 5, "MEDAL");
			medal.gameObject.SetActive(false);

			// The shortcut starts inactive. Clicking it plays the shared clip and moves the
			// sequence to Result.
			var shortCut = Make.Button("ResultShortCut", ui, 6, -4, "RESULT >");
			shortCut.AddComponent<LibGame.ReciverClick>().Set("_recivedSE", se);
			shortCut.AddComponent<PluginSeqChanger>().Set("_moveSeq", Manager.SeqType.Result);
			shortCut.SetActive(false);

			// Menu UIs in MenuManager.UIs order; the blind carries the pause window.
			var blind = Make.Sprite("Blind", ui, 0, 0, 20, 15);
			// The window frame is a prefab with six frames. Its first frame is also its starting
			// sprite, so it shows something before any animation runs.
			var pfFrame = Make.Prefab("WindowFrame");
			var frames = Make.Frames("window", 6);
			pfFrame.AddComponent<SpriteRenderer>().sprite = frames[0];
			pfFrame.AddComponent<AnimatorFrameControler>().Set("_frames", frames);
			blind.AddComponent<Window2D>().Set("window", pfFrame.GetComponent<AnimatorFrameControler>())
				.Set("width", 10).Set("height", 6).Set("isCollider", false);
			// Each menu button is a 2 by 1 button with a text child, through the string overload
			// of Make.Button.
			var otherRoom = Make.Button("BtnOtherRoom", ui, -3, -1, "STAGE SELECT");
			otherRoom.AddComponent<Common.BtnSheneMover>().Set("_shene", Common.MyEnum.Shenes.StageSelect).Set("_isMusicStop", true).Set("audioClip", se);
			var nextRoom = Make.Button("BtnNextRoom", ui, 3, -1, "NEXT STAGE");
			nextRoom.AddComponent<BtnNextRoom>().Set("audioClip", se);
			var review = Make.Button("BtnReview", ui, -3, -3, "REVIEW");
			review.AddComponent<UrlLinkerForOS>().Set("_isReuse", true).Set("audioClip", se)
				.Set("_defaultUrl", "https://example.com/review").Set("_iosUrl", "https://example.com/review/ios")
				.Set("_androidUrl", "https://example.com/review/android");
			// The stage label starts as an empty string.
			var label = Make.Text("LblStage", ui, 0, 2, "");
			var playMore = Make.Button("BtnPlayMore", ui, 3, -3, "MORE GAMES");
			playMore.AddComponent<SheneStageSelect.BtnPlaymore>().Set("_isReuse", true).Set("audioClip", se);

			// Prefabs the scripts instantiate: one held item per ItemTypes value, the tap frame behind it, one goal per area.
			var items = new SheneGame.Item[ItemNames.Length];
			// The loop index doubles as the ItemTypes value. The order of ItemNames must therefore
			// follow the enum order, and the enum needs at least ItemNames.Length values for every
			// cast to name a member.
			for (int i = 0; i < items.Length; i++) {
				var pf = Make.Prefab("Item_" + (ItemManager.ItemTypes)i);
				pf.AddComponent<MeshRenderer>();
				pf.AddComponent<TextMesh>().text = ItemNames[i];
				Make.Sprite("Picture", pf.transform, 0, 0);
				items[i] = pf.AddComponent<SheneGame.Item>();
				items[i].types = (ItemManager.ItemTypes)i;
			}
			var pfItemFrame = Make.Prefab("ItemFrame");
			// The tap frame is 1.2 by 1.2, a little larger than the 1-unit item picture.
			pfItemFrame.AddComponent<SpriteRenderer>().sprite = EngineHost.BlankSprite("ItemFrame", 1.2f, 1.2f);
			pfItemFrame.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 1.2f);
			pfItemFrame.AddComponent<BtnSelectItem>();

			var goals = new GameObject[3];
			// Each goal gets its own three-node path. Goal a starts at y -3+a and ends at y -3-a,
			// so goal 2 runs from (34, -1) through (40, -2) to (48, -5).
			for (int a = 0; a < goals.Length; a++) {
				goals[a] = Make.Prefab("Goal" + a);
				string path = "GoalPath" + a;
				var nodes = new List<Vector3> { new Vector3(34, -3 + a, 0), new Vector3(40, -2, 0), new Vector3(48, -3 - a, 0) };
				goals[a].AddComponent<iTweenPath>().Set("pathName", path).Set("nodes", nodes);
				// There are two cats per goal, on the same path and with the same speeds. Each cat
				// gets its own one-second clip.
				for (int c = 0; c < 2; c++) {
					Make.Button("GoalCat", goals[a].transform, 0, 0).AddComponent<GoalCat>().Set("_pathName", path)
						.Set("_speed", 3f).Set("_maxSpeed", 5f).Set("_isReadyPath", true).Set("_se", Make.Clip("meow"));
				}
			}

			var areas = new StageManager.AreaData[3];
			// All three areas are set up alike, with two rooms each and room 1 as the start.
			for (int a = 0; a < areas.Length; a++) areas[a] = new StageManager.AreaData { roomNum = 2, startRoom = 1 };

			var stageSounds = new AudioClip[8];
			// The clips are named stage1 to stage8, each 120 seconds long. Index s holds "stage" +
			// (s + 1).
			for (int s = 0; s < stageSounds.Length; s++) stageSounds[s] = Make.Clip("stage" + (s + 1), 120);

			manager.Set("_meadl", medal.gameObject);
			manager.roomCameraMan = roomCam;
			manager.resultShortCut = shortCut;
			uiMan.Set("_btnLeft", left).Set("_btnRight", right).Set("_btnBack", back).Set("_btnPause", pause).Set("_btnClose", close);
			// The only event sound is a four-second clear clip.
			musicMan.Set("_eventSound", new[] { Make.Clip("clear", 4) }).Set("_stageSound", stageSounds);
			goalMan.Set("_goalActions", goals);
			menuMan.Set("_uis", new[] { blind, otherRoom, nextRoom, review, label.gameObject, playMore });
			stageMan.Set("_areaData", areas);
			itemMan.Set("prefabItems", items).Set("_liner", liner).Set("_cursor", cursor)
				.Set("_itemGetSE", Make.Clip("se_item_get")).Set("_itemSelSE", Make.Clip("se_item_select"))
				.Set("_selectCanceler", canceler).Set("_backFrame", pfItemFrame.GetComponent<BtnSelectItem>());
		}
	}
}
