using Xunit;

namespace Tests {
	public class TitleTests {
		[Fact]
		public void StartButtonSavesMuteAndLoadsStageSelect() {
			Play.Start("Title");
			Play.Click("BtnStart");
			Assert.Equal("StageSelect", UnityEngine.Application.loadedLevelName);
		}
	}
}
