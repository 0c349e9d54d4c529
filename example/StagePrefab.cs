// The stage prefab (Resources StageData/Area{a}/{s}): a short room-escape over three rooms and an attic,
// which every stage uses. Rooms: 0 study, 1 living room (start), 2 kitchen (opened by the green key),
// attic above the kitchen (extra room 1, up the ladder).
// Way out: clock twice, cabinet (green key); cushion three times, hammer; green key on the kitchen door;
// lamp, poster (dial code); dials 2 0 3, OPEN (tile colours); tiles blue red green, cupboard (ladder);
// ladder on the hatch, ladder up; hammer on the crate, whistle (fridge code); BACK; C A B (red key);
// red key on the exit door. Medal: the curtain opens on the second visit to the study.
using System.Collections.Generic;
using UnityEngine;
using Library;
using LibGame;
using SheneGame;
using ItemTypes = SheneGame.ItemManager.ItemTypes;

namespace Example {
	public static class StagePrefab {

		static AudioClip _open, _locked, _knock;

		public static GameObject Build() {
			_open = Make.Clip("se_open");
			_locked = Make.Clip("se_locked");
			_knock = Make.Clip("se_knock");
			var stage = Make.Prefab("Stage");
			Study(Make.Obj("Study", stage.transform, 0, 0).transform);
			Living(Make.Obj("Living", stage.transform, 20, 0).transform);
			Kitchen(Make.Obj("Kitchen", stage.transform, 40, 0).transform);
			Attic(Make.Obj("Attic", stage.transform, 40, 15).transform);
			return stage;
		}

		static void Living(Transform room) {
			Make.Text("ClockNote", room, -4, 4, "Note: the cabinet opens at six o'clock.");
			var clock = Make.Button("Clock", room, -4, 2);
			clock.AddComponent<KeyRealMinute>().Set("_openMinStart", 0).Set("_openMinEnd", 59);
			Click(clock, true);
			clock.AddComponent<PluginRotate>().Set("_rotateVal", new Vector3(0, 0, 90)).Set("_calcType", PluginRotate.CalcType.add);
			var cabinet = Make.Button("ClockCabinet", room, -4, 0);
			cabinet.AddComponent<KeyTargetAngle>().Set("_target", clock).Set("_checkAngle", 180).Set("_angleType", KeyTargetAngle.angleType.z);
			Click(cabinet, false, true);
			cabinet.AddComponent<PluginGetItem>().Set("_itemType", ItemTypes.key_g);

			// The hammer lies under a cushion that moves aside on the third click.
			var hammer = Hidden(Make.Button("Hammer", room, 2, -3));
			hammer.AddComponent<SheneGame.Item>().types = ItemTypes.kanazuti;
			Click(hammer);
			var cushion = Make.Button("Cushion", room, 2, -3);
			cushion.AddComponent<KeyClickCount>().Set("_openClickNum", 3);
			Click(cushion, false, true);
			cushion.AddComponent<PluginMove2D>().Set("_2d", new Vector2(2, 0)).Set("_moveType", PluginMove2D.MoveType.add);
			Show(cushion, hammer);

			var closed = Make.Text("DoorClosed", room, 8, 3, "The kitchen door has a green lock.");
			var opened = Make.Text("DoorOpen", room, 8, 3, "The kitchen door is open.");
			var door = Make.Button("KitchenDoor", room, 8, 0);
			Starter(door, ExEventStarter.StartType.Item).Set("_doItem", ItemTypes.key_g).Set("_isItemLose", true);
			door.AddComponent<EventRoomNumChange>().Set("_roomNum", 3);
			door.AddComponent<EventMultiChanger>().Set("_preObjects", new[] { closed.gameObject }).Set("_afterObjects", new[] { opened.gameObject });

			// The TV changes channel whenever you leave a room; a mouse creeps along on every move.
			var tv = Make.Button("TV", room, 0, 2);
			tv.AddComponent<AnimatorFrameControler>().Set("_frames", Make.Frames("channel", 3));
			Starter(tv, ExEventStarter.StartType.RoomOut).Set("_isReuse", true);
			tv.AddComponent<EventFrameChanger>();
			var mouse = Make.Sprite("Mouse", room, -8, -4);
			var run = mouse.AddComponent<EventReciver>().Set("_isReuse", true);
			mouse.AddComponent<EventPositioner>().Set("_position", new Vector3(0.5f, 0, 0)).Set("_calcType", EventPositioner.CalcType.add);
			Make.Sprite("MouseHole", room, -9, -4).AddComponent<SenderMove>().Set("_recivers", new[] { run });
		}

		static void Study(Transform room) {
			var lampOff = Make.Text("LampOff", room, -6, 4, "The desk lamp is off.");
			var lampOn = Make.Text("LampOn", room, -6, 4, "The desk lamp is on.");
			var lamp = Make.Button("LampSwitch", room, -6, 2);
			Starter(lamp, ExEventStarter.StartType.Click).Set("_isReuse", true);
			lamp.AddComponent<EventMultiChanger>().Set("_preObjects", new[] { lampOff.gameObject }).Set("_afterObjects", new[] { lampOn.gameObject });
			var posterText = Hidden(Make.Text("PosterText", room, -2, 4, "Written on the poster: 2 0 3").gameObject);
			var poster = Make.Button("Poster", room, -2, 2);
			poster.AddComponent<KeyEnables>().Set("_targets", new[] { lampOn.gameObject }).Set("_enables", new[] { true });
			Click(poster, false, true);
			Show(poster, posterText);

			// Three dials; OPEN sends their frames (last first) to the drawer.
			var dials = new AnimatorFrameControler[3];
			for (int i = 0; i < dials.Length; i++) {
				var dial = Make.Button("Dial" + (i + 1), room, 1 + 1.2f * i, 0);
				dials[i] = dial.AddComponent<AnimatorFrameControler>().Set("_frames", Make.Frames("digit", 4));
				Click(dial, true);
				dial.AddComponent<EventFrameChanger>();
			}
			var drawerNote = Hidden(Make.Text("DrawerNote", room, 2, -3.5f, "A note in the drawer: blue, red, green").gameObject);
			var drawer = Make.Sprite("Drawer", room, 2, -2);
			var drawerStart = Starter(drawer, ExEventStarter.StartType.Message).Set("_message", "302").Set("_isRenderKeep", true);
			Show(drawer, drawerNote);
			var open = Make.Button("DialOpen", room, 5, 0, "OPEN");
			Click(open, true);
			open.AddComponent<EventKeyNoSender>().Set("_keys", dials).Set("_target", drawerStart);

			// The curtain sticks until the second visit; behind it waits the medal.
			var medal = Hidden(Make.Button("Medal", room, 7, 3));
			Click(medal);
			medal.AddComponent<PluginLocalFuncs>().Set("_event", PluginLocalFuncs.EventTypes.GetMedal);
			var side = Make.Obj("CurtainSide", room, 9.5f, 3);
			var curtain = Make.Button("Curtain", room, 7, 3);
			curtain.AddComponent<KeyMoveInCount>().Set("roomNo", 0).Set("_openNum", 2);
			Click(curtain, false, true);
			curtain.AddComponent<EventPositioner>().Set("_targetPosition", side).Set("_calcType", EventPositioner.CalcType.targetPosition);
			Show(curtain, medal);

			// The shelf opens once stage 1-1 is cleared.
			var trophy = Hidden(Make.Text("Trophy", room, -6, -3, "A trophy: stage 1-1 cleared!").gameObject);
			var shelf = Make.Button("Shelf", room, -6, -1.5f);
			shelf.AddComponent<KeyIsClear>().Set("area", 0).Set("stage", 0);
			Click(shelf, false, true);
			Show(shelf, trophy);
		}

		static void Kitchen(Transform room) {
			var light = Hidden(Make.Text("KitchenLight", room, 0, 5, "The kitchen light flickers on.").gameObject);
			var sensor = Make.Obj("LightSensor", room, 0, 5);
			sensor.AddComponent<SenderView>().roomNo = 2;
			sensor.AddComponent<EventReciver>();
			Show(sensor, light);

			// Tiles cycle red, green, blue; the cupboard opens on blue, red, green.
			var tiles = new PluginObjectChanger[3];
			for (int i = 0; i < tiles.Length; i++) {
				var tile = Make.Button("Tile" + (i + 1), room, -6 + 1.5f * i, 2);
				var faces = new List<GameObject>();
				foreach (string colour in new[] { "red", "green", "blue" }) faces.Add(Make.Text(colour, tile.transform, 0, 0, colour).gameObject);
				Click(tile, true);
				tiles[i] = tile.AddComponent<PluginObjectChanger>().Set("objects", faces.ToArray()).Set("_isLoop", true);
			}
			var cupboard = Make.Button("Cupboard", room, -4.5f, 0);
			cupboard.AddComponent<KeyChangerStates>().Set("keyCodes", new[] { 2, 0, 1 }).Set("keyObjects", tiles);
			Click(cupboard, false, true);
			cupboard.AddComponent<PluginGetItem>().Set("_itemType", ItemTypes.hashigo);

			var hatchNote = Make.Text("HatchNote", room, 6, 6.5f, "A hatch in the ceiling, too high to reach.");
			var ladder = Hidden(Make.Button("Ladder", room, 6, 4));
			Click(ladder, true);
			ladder.AddComponent<PluginMove>().Set("_extraNo", 1);
			var hatch = Make.Button("Hatch", room, 6, 5.5f);
			Starter(hatch, ExEventStarter.StartType.Item).Set("_doItem", ItemTypes.hashigo).Set("_isItemLose", true);
			hatch.AddComponent<EventMultiChanger>().Set("_preObjects", new[] { hatchNote.gameObject }).Set("_afterObjects", new[] { ladder });

			// The fridge lock takes three letters; the right ones signal the fridge to open.
			var fridgeOpen = Hidden(Make.Text("FridgeOpen", room, 2, 0, "The fridge is open.").gameObject);
			var fridge = Make.Sprite("Fridge", room, 2, -1);
			var fridgeRecv = fridge.AddComponent<EventReciver>().Set("_isRenderKeep", true).Set("_recivedSE", _open);
			Show(fridge, fridgeOpen);
			fridge.AddComponent<PluginGetItem>().Set("_itemType", ItemTypes.key_r);
			var fridgeLock = Make.Sprite("FridgeLock", room, 2, -3);
			var stock = fridgeLock.AddComponent<ReciverStringStock>().Set("_keyCode", "CAB").Set("_isAutoCheck", true)
				.Set("_missMatchSE", Make.Clip("se_buzzer")).Set("_isRenderKeep", true);
			fridgeLock.AddComponent<PluginSendSignal>().Set("_recivers", new[] { fridgeRecv });
			string letters = "ABC";
			for (int i = 0; i < letters.Length; i++) {
				var key = Make.Button("Key" + letters[i], room, 1 + i, -5, letters[i].ToString());
				Click(key, true);
				key.AddComponent<PluginSendString>().Set("message", letters[i].ToString()).Set("_reciverStringStock", stock);
			}

			Make.Text("ExitSign", room, 8, 3, "EXIT (red lock)");
			var exit = Make.Button("ExitDoor", room, 8, 0);
			Starter(exit, ExEventStarter.StartType.Item).Set("_doItem", ItemTypes.key_r).Set("_isItemLose", true).Set("_isRenderKeep", true);
			exit.AddComponent<PluginSeqChanger>().Set("_moveSeq", Manager.SeqType.Clear);
		}

		static void Attic(Transform room) {
			// The whistle in the crate scares the bird off its perch, and the code under it shows.
			var note = Hidden(Make.Text("PerchNote", room, 0, 1, "Scratched under the perch: C A B").gameObject);
			var bird = Make.Sprite("Bird", room, 0, 2);
			var nodes = new List<Vector3> { new Vector3(40, 17, 0), new Vector3(44, 19, 0), new Vector3(50, 21, 0) };
			bird.AddComponent<iTweenPath>().Set("pathName", "BirdPath").Set("nodes", nodes);
			var flight = bird.AddComponent<iTweenMover>().Set("_speed", 6f).Set("_isComplateHide", true);
			var perch = Make.Obj("Perch", room, 0, 1.5f);
			var perchRecv = perch.AddComponent<EventReciver>();
			perch.AddComponent<EventItween>().Set("_target", flight);
			Show(perch, note);

			var whistle = Hidden(Make.Button("Whistle", room, -4, -2));
			whistle.AddComponent<SenderClick>().Set("_recivers", new[] { perchRecv });
			var crate = Make.Button("Crate", room, -4, -2);
			crate.AddComponent<KeyItem>().Set("_keyItem", ItemTypes.kanazuti);
			Click(crate);
			crate.AddComponent<PluginUseItem>();
			Show(crate, whistle);
		}

		static ReciverClick Click(GameObject go, bool reuse = false, bool keepShown = false) {
			return go.AddComponent<ReciverClick>().Set("_isReuse", reuse).Set("_isRenderKeep", keepShown)
				.Set("_recivedSE", _open).Set("_lockSE", _locked);
		}

		static ExEventStarter Starter(GameObject go, ExEventStarter.StartType type) {
			return go.AddComponent<ExEventStarter>().Set("_startType", type).Set("_clickSound", _knock).Set("_recivedSE", _open);
		}

		static void Show(GameObject go, GameObject target) {
			go.AddComponent<PluginEnableSetter>().Set("_targetObject", target).Set("_setBool", true);
		}

		static GameObject Hidden(GameObject go) {
			go.SetActive(false);
			return go;
		}
	}
}
