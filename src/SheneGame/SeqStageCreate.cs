/*
 * Init builds the chosen stage. The next Update moves the camera to the area's start room, which
 * also fires the room handlers, and then switches to Main.
 */
using Library;

namespace SheneGame
{
	public class SeqStageCreate : SequenceBase {
		
		private const int START_ROOM = 2;
		
		Manager _man;
		public override void Init ()
		{
			base.Init ();
			_man = Manager.GetManager();
			
			_man.stageMan.CreateStage();
		}
		
		public override void Update ()
		{
			base.Update ();
			
			int startRoom = _man.stageMan.GetAreaData().startRoom;
			_man.roomCameraMan.MoveRoom(startRoom);
			_man.SeqChange(Manager.SeqType.Main);
		}
		
		public override void Exit ()
		{
			base.Exit ();
			
		}
	}
}
