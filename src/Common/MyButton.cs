namespace Common {
	/// <summary>
	/// The game's button base; everything it does comes from Library.ButtonManager.
	/// </summary>
	public class MyButton : Library.ButtonManager {
	} // class
} // namespace
