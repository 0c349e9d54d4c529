/*
 * A clickable button that, after the base press handling, moves to the scene set in the inspector,
 * first fading out the music when _isMusicStop is set.
 */
using UnityEngine;

namespace Common {
	/// <summary>
	/// シーン移動ボタン
	/// </summary> 
	public class BtnSheneMover : MyButton {

		[SerializeField] private MyEnum.Shenes _shene;

		[SerializeField] private bool _isMusicStop;

		private MyManager _man;

		protected override void Start () {
			base.Start();
			_man = MyManager.GetMyManager();
		}



		protected override void OnMouseDown()
		{
			base.OnMouseDown();
			
			if (_isMusicStop)
			{
				_man.MusicFadeAndMove(_shene);
			}
			else
			{
				_man.Move(_shene);
			}
		}
	} // class
} // namespace
