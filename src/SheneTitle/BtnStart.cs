/*
 * Tapping moves to the stage select scene through the title manager's Move, which first saves the
 * sound setting.
 */
using Common;


namespace SheneTitle
{
	public class BtnStart : MyButton {
		
		private Manager _man;
		
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_man = Manager.GetManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			_man.Move(MyEnum.Shenes.StageSelect);
		}
	}
}
