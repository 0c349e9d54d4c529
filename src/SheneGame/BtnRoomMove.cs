/*
 * Button that moves the room camera left, right or back, depending on its serialized direction. It
 * uses the `Manager` reference taken in `Start`.
 */
using UnityEngine;

namespace SheneGame{
	public class BtnRoomMove : Common.MyButton
	{
		public enum moveVector{
			left,
			right,
			Back
		}
		
		#region private
		// 向き
		[SerializeField]moveVector _moveVector;
		
		// リファレンスマネージャー（コンストラクタでやらない方がいいのかｗな。。Awake関数までは触らないようにしとこ！）
		Manager _man;
		#endregion
	
		#region　Event function
		// Use this for initialization
		protected override void Start ()
		{
			base.Start();
			
			// マネージャー参照
			this._man = Manager.GetManager();
		}
		
		// クリック処理
		protected override void OnMouseDown ()
		{
			base.OnMouseDown();
			
			// The checks are independent `if`s, but `_moveVector` holds a single value, so at most
			// one camera move runs per click.
			if (_moveVector == moveVector.left) {
				_man.roomCameraMan.MoveLeft();
			}
			if (_moveVector == moveVector.right) {
				_man.roomCameraMan.MoveRight();
			}
			if (_moveVector == moveVector.Back) {
				_man.roomCameraMan.MoveBack();
			}
		}
		#endregion
	}
}
