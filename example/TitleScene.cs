// The Title scene as its scene file would hold it.
using System.Collections.Generic;
using UnityEngine;
using Library;
using _hoge;

namespace Example {
	public static class TitleScene {

		public static void Build() {
			Make.Camera(0, 0);
			// One clip object is made once and handed to the start, mute and link buttons alike.
			AudioClip se = Make.Clip("se_button");

			// The music box outlives the title (JukeBox calls DontDestroyOnLoad).
			var global = Make.Obj(Common.MyConsts.GLOBAL_GAMEOBJECT_NAME, null, 0, 0);
			// The AudioSource goes on before JukeBox, whose Awake fetches it with GetComponent and
			// keeps it for every later call.
			global.AddComponent<AudioSource>();
			// With this single clip, JukeBox.Play and FadePlay accept only number 0; any other
			// number throws out of range.
			global.AddComponent<JukeBox>().Set("_clips", new List<AudioClip> { Make.Clip("opening", 120) });

			var title = Make.Text("Title", null, 0, 3, "");
			title.gameObject.AddComponent<TextMeshMulti>().Set("english", "ROOM ESCAPE").Set("japanese", "脱出ゲーム");

			var logo = Make.Obj("Logo", null, 0, 1.5f);
			var logoEn = Make.Text("LogoDefault", logo.transform, 0, 0, "[logo: English]");
			var logoJa = Make.Text("LogoJapanese", logo.transform, 0, 0, "[ロゴ: 日本語]");
			logo.AddComponent<LangImageChanger>().Set("_Object_Default", logoEn.gameObject).Set("_Object_Japanese", logoJa.gameObject);

			var start = Make.Button("BtnStart", null, 0, -1, "START");
			start.AddComponent<SheneTitle.BtnStart>().Set("audioClip", se);

			var mute = Make.Button("BtnMute", null, 5, -4);
			// Muter2D.SetEnable shows one of these sprites on this object's SpriteRenderer and
			// sets AudioListener.volume to 1 or 0.
			var muter = mute.AddComponent<Muter2D>()
				.Set("_onSprite", EngineHost.BlankSprite("sound_on", 1, 1))
				.Set("_offSprite", EngineHost.BlankSprite("sound_off", 1, 1));
			mute.AddComponent<SheneTitle.BtnMute>().Set("_isReuse", true).Set("audioClip", se);

			var link = Make.Button("BtnLink", null, -5, -4, "MORE GAMES");
			link.AddComponent<UrlLinkerForLangage>().Set("_isReuse", true).Set("audioClip", se)
				.Set("_defaultUrl", "https://example.com/en/games").Set("_jpUrl", "https://example.com/ja/games");

			var phone = Make.Text("PhoneOnly", null, 0, -3, "[ad icons: phones only]");
			// EngineHost.Platform defaults to the desktop player of the host OS, so neither
			// platform listed here matches unless Platform is set.
			phone.gameObject.AddComponent<OSEnabler>().Set("_usePlatforms", new[] { RuntimePlatform.IPhonePlayer, RuntimePlatform.Android });

			// Three stars laid out in a row at start.
			var row = Make.Obj("StarRow", null, -1.5f, -2);
			var stars = new List<GameObject>();
			for (int i = 0; i < 3; i++) stars.Add(Make.Text("Star" + (i + 1), null, 0, 0, "*").gameObject);
			// The stars start unparented at 0,0; SimpleLiner is set to run at start with 3 columns
			// and an x offset of 1.5.
			row.AddComponent<SimpleLiner>().Set("_list", stars).Set("_isStartRun", true).Set("_col", 3).Set("_offsetX", 1.5f);

			var man = Make.Obj(Common.MyConsts.MANAGER_NAME, null, 0, 0);
			man.AddComponent<SheneTitle.Manager>().Set("_muter", muter);
		}
	}
}
