namespace Common {
	public static class MyEnum {
		/// <summary>
		/// シーン名: MyManager.Move loads the scene of the same name.
		/// </summary>
		public enum Shenes {
			Title,
			StageSelect,
			Game
		}
	} // class
} // namespace
