using Library;
using Common;

namespace SheneTitle
{
	/// <summary>
	/// Starts the opening music unless it is already playing.
	/// </summary>
	public class SeqInit : SequenceBase {

		public override void Init ()
		{
			base.Init ();
			var man = MyManager.GetMyManager();
			if (!man.IsMusicPlaying()) {
				man.FadePlayMusic(MyManager.MusicList.opening);
			}
		}
	}
}
