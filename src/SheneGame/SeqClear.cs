/*
 * Entering the clear sequence plays the clear sound, hides all in-game buttons, moves the goal and
 * shows the result shortcut; Update and Exit add nothing.
 */
using Library;
using UnityEngine;

namespace SheneGame
{
	public class SeqClear : SequenceBase {
		Manager _man;
		public override void Init ()
		{
			base.Init ();
			_man = Manager.GetManager();
			
			_man.musicMan.PlayEvent(MusicManager.EventTypes.clear);
			_man.uiMan.SetStyle(UIManager.Style.none);
			_man.goalMan.Move();
			_man.resultShortCut.SetActive(true);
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
