namespace Common
{
	/// <summary>
	/// ユーザー設定. Saved as XML like GameData; a new one holds the defaults.
	/// </summary>
	public class ConfigData
	{
		public bool isSoundEnable;

		public ConfigData()
		{
			Reset();
		}

		public void SetSoundEnable(bool val)
		{
			isSoundEnable = val;
		}

		public void Reset()
		{
			isSoundEnable = true;
		}
	}
}
