using Library;

namespace SheneGame
{
	/// <summary>
	/// In-game sequence: puts the camera on the current room, which also restyles the side buttons.
	/// </summary>
	public class SeqMain : SequenceBase {

		public override void Init ()
		{
			base.Init ();
			Manager.GetManager().roomCameraMan.MoveHere();
		}
	}
}
