/*
 * The first Update hides the menu, starts the current stage's looping music and switches straight
 * to StageCreate, so this work runs once.
 */
using Library;

namespace SheneGame
{
	public class SeqInit : SequenceBase {
		Manager _man;

		public override void Init ()
		{
			base.Init ();
		}
		
		public override void Update ()
		{
			base.Update ();
			
			_man = Manager.GetManager();
			
			_man.menuMan.SetStyle(MenuManager.Style.none);
			// Selects the current stage's music before playing it.
			_man.musicMan.SetStageNo(_man.GetStageNo());
			_man.musicMan.PlayStage();
			_man.SeqChange(Manager.SeqType.StageCreate);

		}
		
		public override void Exit ()
		{
			base.Exit ();
			
		}
	}
}
