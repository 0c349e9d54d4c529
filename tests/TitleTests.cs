/*
 * Runs the title scene and checks the mute button, the opening music, and the texts, logos and
 * links chosen by the system language and platform. Settings are checked after a restart with
 * keepFiles, so they come from the saved files.
 */
using System.Linq;
using Example;
using Library;
using UnityEngine;
using Xunit;

namespace Tests {
	public class TitleTests {
		[Fact]
		public void StartButtonSavesMuteAndLoadsStageSelect() {
			Play.Start("Title");
			Play.Click("BtnMute");
			Play.Click("BtnStart");
			Assert.Equal("StageSelect", Application.loadedLevelName);
			// The mute is read back from the files BtnStart saved.
			Play.Start("StageSelect", keepFiles: true);
			Assert.False(Play.Global.IsSoundEnable());
		}

		[Fact]
		public void MuteTogglesVolumeAndIsShownAgainAtNextStart() {
			Play.Start("Title");
			Play.Click("BtnMute");
			Assert.Equal(0f, AudioListener.volume);
			// Muting also swaps the button's sprite, and the restart shows it again.
			Assert.Equal("sound_off", Play.Find("BtnMute").GetComponent<SpriteRenderer>().sprite.name);
			Play.Click("BtnMute");
			Assert.Equal(1f, AudioListener.volume);
			Play.Click("BtnMute");
			// Only the last of the three presses counts: mute on, and BtnStart saves it.
			Play.Click("BtnStart");
			Play.Start("Title", keepFiles: true);
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal("sound_off", Play.Find("BtnMute").GetComponent<SpriteRenderer>().sprite.name);
		}

		[Fact]
		public void OpeningPlaysInTitleAndStageSelectOnceUntilStopped() {
			Play.Start("Title");
			AudioSource music = Play.Find("_GlobalManager").GetComponent<AudioSource>();
			// The music is the GlobalManager's AudioSource and it loops.
			Assert.True(music.isPlaying && music.loop);
			Assert.Equal("opening", music.clip.name);
			Play.Click("BtnStart");
			Assert.True(music.isPlaying);
			// The stage select keeps the playing music without starting it again, so it was played
			// once.
			Assert.Single(EngineHost.PlayedClips, "opening");
			// Back from a game, where the music stopped, the stage select plays it again.
			Play.Click(Play.All("BtnArea(Clone)")[0]);
			Play.Click(Play.All("BtnStage(Clone)")[0]);
			Play.Click("BtnStart");
			// Starting a stage stops the music. Leaving through pause and BtnOtherRoom plays it a
			// second time.
			Assert.False(music.isPlaying);
			Play.Click("BtnPause");
			Play.Click("BtnOtherRoom");
			Assert.Equal("StageSelect", Application.loadedLevelName);
			Assert.True(music.isPlaying);
			Assert.Equal(2, EngineHost.PlayedClips.Count(c => c == "opening"));
		}

		[Fact]
		public void TextsLogoAdsAndLinksFollowLanguageAndPlatform() {
			// Japanese on an iPhone: the Japanese logo and the phone-only object show, and the
			// link follows the language.
			Play.Start("Title", language: SystemLanguage.Japanese, platform: RuntimePlatform.IPhonePlayer);
			Assert.Equal("脱出ゲーム", Play.Text("Title"));
			Assert.Equal("True False True", Shown("LogoJapanese", "LogoDefault", "PhoneOnly"));
			Play.Click("BtnLink");
			Assert.Equal("https://example.com/ja/games", EngineHost.LastUrl);

			Play.Start("Title", language: SystemLanguage.French, platform: RuntimePlatform.WindowsPlayer);
			Assert.Equal("ROOM ESCAPE", Play.Text("Title"));
			Assert.Equal("False True False", Shown("LogoJapanese", "LogoDefault", "PhoneOnly"));
			Play.Click("BtnLink");
			Assert.Equal("https://example.com/en/games", EngineHost.LastUrl);

			GameObject review = null;
			EngineHost.Build(() => {
				review = Make.Button("Review", null, 0, 0);
				review.AddComponent<UrlLinkerForOS>().Set("_isReuse", true)
					.Set("_defaultUrl", "pc").Set("_iosUrl", "ios").Set("_androidUrl", "android");
			});
			// _isReuse lets the same button be clicked again. The platform is read at each click,
			// and any platform that is neither iPhone nor Android gets the default.
			foreach (var (platform, url) in new[] { (RuntimePlatform.IPhonePlayer, "ios"), (RuntimePlatform.Android, "android"), (RuntimePlatform.OSXPlayer, "pc") }) {
				EngineHost.Platform = platform;
				Play.Click(review);
				Assert.Equal(url, EngineHost.LastUrl);
			}
		}

		/// <summary>
		/// Joins activeSelf for each name, for comparing against one string.
		/// </summary>
		static string Shown(params string[] names) {
			return string.Join(" ", names.Select(n => Play.Find(n).activeSelf));
		}
	}
}
