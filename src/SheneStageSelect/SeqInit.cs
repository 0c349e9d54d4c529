namespace SheneStageSelect
{
	/// <summary>
	/// The stage select opens as the title does: the opening music, unless it still plays.
	/// </summary>
	public class SeqInit : SheneTitle.SeqInit {
	}
}
