using Library;

namespace SheneGame
{
	/// <summary>
	/// Leaves the game for the stage select with the music faded.
	/// </summary>
	public class SeqExit : SequenceBase {

		public override void Init ()
		{
			base.Init ();
			Manager.GetManager().MusicFadeAndMove(Common.MyEnum.Shenes.StageSelect);
		}
	}
}
