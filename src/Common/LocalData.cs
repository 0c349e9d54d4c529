namespace Common
{
	/// <summary>
	/// The area and stage chosen in this run; never saved.
	/// </summary>
	public class LocalData
	{
		public int areaNo { get; private set; }

		public int stageNo { get; private set; }

		public void SetAreaNo(int no)
		{
			areaNo = no;
		}

		public void SetStageNo(int no)
		{
			stageNo = no;
		}
	}
}
