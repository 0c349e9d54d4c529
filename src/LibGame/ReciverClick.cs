/*
 * A click runs the events, and the click sound plays only if they did not run.
 */
namespace LibGame {
	public class ReciverClick : EventReciver {

		protected override void OnMouseDown() {
			if(DoEvents()) return;
			base.OnMouseDown();
		}
	}
}
