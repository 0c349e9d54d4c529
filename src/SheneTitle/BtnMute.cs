using Library;
using Common;

namespace SheneTitle
{
	/// <summary>
	/// Toggles sound on the title screen; the saved state is read when the screen starts.
	/// </summary>
	public class BtnMute : MyButton {
		
		private Muter2D _muter;
		private Manager _man;
		// Use this for initialization
		protected override void Start () {
			_muter = GetComponent<Muter2D>();
			_man = Manager.GetManager();
			
			_muter.SetEnable(_man.IsSoundEnable());
		}
		
		// Update is called once per frame
		protected override void Update () {
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			
			_muter.SwichEnable();
		}
	}
}
