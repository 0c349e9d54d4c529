/*
 * Pause shows the pause menu and leaves only the close button active; Exit hides the menu but does
 * not bring back the game buttons.
 */
using Library;

namespace SheneGame
{
	public class SeqPause : SequenceBase {
		
		Manager _man;
		public override void Init ()
		{
			base.Init ();
			_man = Manager.GetManager();
			
			_man.menuMan.SetStyle(MenuManager.Style.pause);
			_man.uiMan.SetStyle(UIManager.Style.pause);
		}
		
		public override void Update ()
		{
			base.Update ();
		}
		
		public override void Exit ()
		{
			_man.menuMan.SetStyle(MenuManager.Style.none);
			base.Exit ();
			
		}
	}
}
