/*
 * Shows the clear menu, or the all-clear menu after the last stage, hides the game buttons and has
 * the manager record the clear.
 */
using Library;

namespace SheneGame
{
	public class SeqResult : SequenceBase {
		Manager _man;
		public override void Init ()
		{
			base.Init ();
			_man = Manager.GetManager();
			int stageNo = _man.GetStageNo() + 1;
			MenuManager.Style style = MenuManager.Style.clear; 
			// With 10 stages, stage index 9 gives 10, which is not below 10, so all-clear is
			// shown.
			if(stageNo >= _man.GetStageNum()){
				style = MenuManager.Style.allClear;
			}

			_man.menuMan.SetStyle(style);
			_man.uiMan.SetStyle(UIManager.Style.none);
			
			_man.Clear();
		}
		
		public override void Update ()
		{
			base.Update ();

		}
		
		public override void Exit ()
		{
			base.Exit ();
			
		}
	}
}
