using UnityEngine;
using LibGame;

namespace SheneGame{
	/// <summary>
	/// 読み込んでいる部屋を変更する時に使う
	/// </summary>
	public class EventRoomNumChange : EventPlugin 
	{
		#region private
		Manager _man;
		[SerializeField]private int _roomNum;
		#endregion

		public override void Do ()
		{
			base.Do ();	
			// The room number is set before MoveHere, so the camera moves to the new room.
			ChangeRoomNum();
		}
		
		// 部屋の番号を変更する
		void ChangeRoomNum(){
			// 今の番号の変更
			_man.roomCameraMan.SetRoomNum(_roomNum);
			//　カメラを置く
			_man.roomCameraMan.MoveHere();
		}
			
		#region unity event fucntion
		// Use this for initialization
		void Start ()
		{
			_man = Manager.GetManager();
		}
		
		// Update is called once per frame
		void Update ()
		{
			
		}
		#endregion
	}
}
