/*
 * Tapping starts the game with the stage last chosen in UIManager, through its GameStart.
 */
using Library;

namespace SheneStageSelect
{
	public class BtnStart : Common.MyButton {
		
		private UIManager _uiMan;
		
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_uiMan = UIManager.GetManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			
			_uiMan.GameStart();
		}
	}
}
