// The StageSelect scene as its scene file would hold it.
using UnityEngine;
using Library;
using SheneStageSelect;

namespace Example {
	/// <summary>
	/// The scene is built entirely in code for the StageSelect scene, object by object, with its
	/// serialized fields set by reflection.
	/// </summary>
	public static class StageSelectScene {

		public static void Build() {
			AudioClip se = Make.Clip("se_button");

			// Area buttons on the first screen, stage buttons on the next; the camera slides between the two.
			var areas = Make.Obj("AreaButtons", null, 0, 0);
			// Area buttons are placed three per row, 3 units apart, starting from AreaRow at local
			// x -3.
			var areaLiner = areas.AddComponent<SimpleLiner>().Set("_col", 3).Set("_offsetX", 3f)
				.Set("_baseTarget", Make.Obj("AreaRow", areas.transform, -3, 0));
			// The stage buttons sit 20 units to the right, one camera-width over, so CameraManager
			// can move between the two targets.
			var stages = Make.Obj("StageButtons", null, 20, 0);
			// Stage buttons are placed four per row, 2 units apart, with rows 2 units lower,
			// starting from StageRow at (-3, 1).
			var stageLiner = stages.AddComponent<SimpleLiner>().Set("_col", 4).Set("_offsetX", 2f).Set("_offsetY", -2f)
				.Set("_baseTarget", Make.Obj("StageRow", stages.transform, -3, 1));
			var cam = Make.Camera(0, 0);
			cam.AddComponent<CameraManager>().Set("_target", new[] { areas, stages });

			// Prefabs: area button (picture per area, lock, medals needed) and stage button (number, stars).
			var pfArea = Make.Prefab("BtnArea");
			pfArea.AddComponent<SpriteRenderer>().sprite = EngineHost.BlankSprite("BtnArea", 2, 2);
			// The collider matches the 2 by 2 sprite, so the whole button face takes clicks.
			pfArea.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
			var picture = Make.Sprite("Picture", pfArea.transform, 0, 0);
			picture.AddComponent<AnimatorFrameControler>().Set("_frames", Make.Frames("area", 3));
			var lockObj = Make.Text("Lock", pfArea.transform, 0, 0, "LOCKED");
			// The lock label starts inactive and is handed to BtnArea as its lock object.
			lockObj.gameObject.SetActive(false);
			var medalNum = Make.Text("MedalsNeeded", pfArea.transform, 0, -1, "");
			// The refuse clip is separate from the shared click clip, giving BtnArea a second
			// sound.
			pfArea.AddComponent<BtnArea>().Set("_isReuse", true).Set("audioClip", se)
				.Set("_anime", picture.GetComponent<AnimatorFrameControler>()).Set("_lockObj", lockObj.gameObject)
				.Set("_textMedalNum", medalNum).Set("_dontPlaySE", Make.Clip("se_refuse"));

			var pfStage = Make.Prefab("BtnStage");
			pfStage.AddComponent<SpriteRenderer>().sprite = EngineHost.BlankSprite("BtnStage", 1.5f, 1.5f);
			pfStage.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
			var number = Make.Text("Number", pfStage.transform, 0, 0, "");
			var medalStar = Make.Text("MedalStar", pfStage.transform, 0, -0.5f, "medal star");
			var clearStar = Make.Text("ClearStar", pfStage.transform, 0, -0.5f, "clear star");
			// The same BtnStage component is passed both as UIManager's stage prefab and as
			// MenuManager's only button.
			var btnStage = pfStage.AddComponent<BtnStage>().Set("_isReuse", true).Set("audioClip", se)
				.Set("_text", number).Set("_medalStar", medalStar.gameObject).Set("_clearStar", clearStar.gameObject);

			var clearSign = Make.Prefab("ClearSign");
			clearSign.AddComponent<MeshRenderer>();
			clearSign.AddComponent<TextMesh>().text = "CLEAR";

			// Counters and the selected stage's info (hidden until a stage is picked).
			var medals = Make.Text("MedalCount", null, -6, 4, "");
			var rate = Make.Text("ClearRate", null, 6, 4, "");
			// The stage info sits under the stage screen and is deactivated after its children are
			// made. Because START is a child, it is hidden along with it.
			var info = Make.Obj("StageInfo", null, 20, -4);
			var stageNo = Make.Text("StageNo", info.transform, -3, 0, "");
			var medal = Make.Text("MedalGot", info.transform, 0, 0, "MEDAL");
			Make.Button("BtnStart", info.transform, 3, 0, "START").AddComponent<SheneStageSelect.BtnStart>().Set("audioClip", se);
			info.SetActive(false);

			Make.Button("BtnBack", null, 14, 4, "BACK").AddComponent<BtnBack>().Set("_isReuse", true).Set("audioClip", se);
			Make.Button("BtnPlaymore", null, 0, -4, "MORE GAMES").AddComponent<BtnPlaymore>().Set("_isReuse", true).Set("audioClip", se);

			var headers = new GameObject[3];
			// The headers are 6 units apart down the stage screen, at local y 0, -6 and -12.
			for (int i = 0; i < 3; i++) headers[i] = Make.Obj("Header" + (i + 1), stages.transform, 0, -6 * i);

			var man = Make.Obj(Common.MyConsts.MANAGER_NAME, null, 0, 0);
			man.AddComponent<Manager>();
			man.AddComponent<MenuManager>().Set("headers", headers).Set("_buttons", new[] { btnStage })
				.Set("_offset", new Vector2(0, -1)).Set("_margin", new Vector2(2, 0))
				.Set("_clearSign", clearSign).Set("_clearSignOffset", new Vector3(0, 0.5f, 0));
			man.AddComponent<UIManager>()
				.Set("_pfBtnStage", btnStage).Set("_linerBtnStage", stageLiner)
				.Set("_pfBtnArea", pfArea.GetComponent<BtnArea>()).Set("_linerBtnArea", areaLiner)
				.Set("_textMedalNum", medals).Set("_textClearRate", rate).Set("_textStageNo", stageNo)
				.Set("_stageInfo", info).Set("_medalObj", medal.gameObject);
		}
	}
}
