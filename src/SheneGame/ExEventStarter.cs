using UnityEngine;
using LibGame;
namespace SheneGame{
	/// <summary>
	/// イベントスターターの拡張イベントです
	/// </summary>
	public class ExEventStarter : EventReciver
	{
		#region private
		/// <summary>
		/// スタートタイプ
		/// </summary>
		[SerializeField]StartType _startType;	
		/// <summary>
		/// スイッチのオンオフ
		/// </summary>
		bool _switch = false;
		/// <summary>
		/// With the Item start type, the item that must be selected to start the events.
		/// </summary>
		[SerializeField]ItemManager.ItemTypes _doItem=	ItemManager.ItemTypes.none;
		/// <summary>
		/// ボタンを押した時のメッセージ
		/// </summary>
		[SerializeField]string _message;
		/// <summary>
		/// itemを使ったら消費するかどうか
		/// </summary>
		[SerializeField]bool _isItemLose;
		/// <summary>
		/// クリック時のサウンド
		/// </summary>
		[SerializeField]AudioClip _clickSound;
		/// <summary>
		/// リファレンスマネージャー
		/// </summary>
		Manager _man;

		#endregion
		
		#region public function
		public void SendEventMessage(string message)
		{
			// Messages that don't match exactly are ignored, including a null against a non-null
			// _message.
			if(message != _message) return;
			DoEvents();
		}
		public void SwitchOn()
		{
			_switch = true;
		}
		#endregion
		
		#region internal function
		public override bool DoEvents ()
		{
			return base.DoEvents ();
		}
		// クリックしたらアイテムを渡す
		void GiveItem(){
			// アイテム取得
			ItemManager.ItemTypes item = _man.itemMan.GetSelItem();
			// 判定用
			bool isDo = true;
			
			// スタートタイプ
			if(_startType != StartType.Item)isDo = false;
			// 判定
			if(_doItem != item)isDo = false;
			
			if(!isDo){
				// クリック時のサウンドがあるなら
				if(_clickSound != null){
					_audio.PlayOneShot(_clickSound);
				}
				// 抜ける
				return;
			}
			
			// イベント実行
			DoEvents();
			
			// アイテムを使うなら
			if(_isItemLose){
				// The item is consumed only after the events have run, and only when _isItemLose
				// is set.
				_man.itemMan.UseItem();
			}
		}
		// 部屋から出たら
		void RoomOut(){
			// Checked every frame, so the events fire on each frame that the camera is moving
			// between rooms, not just once.
			if(!_man.roomCameraMan.isMovingRoom)return;
			DoEvents();
		}
		
		#endregion
		#region event function
		
		// Use this for initialization
		void Start ()
		{
			_man = Manager.GetManager();
		}
		
		// Update is called once per frame
		void Update ()
		{
			// スイッチ型
			if(_startType == StartType.Switch){
				// The flag is cleared after one run, so each SwitchOn triggers the events exactly
				// once on the next Update.
				if(_switch){
					DoEvents();
					_switch = false;
				}
			}
			
			// メッセージ型は現在不使用
			
			// 部屋をでる型
			if(_startType == StartType.RoomOut){
				RoomOut();
			}
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			// Switch, Message and RoomOut objects only play the click sound when tapped.
			if(_startType == StartType.Click){
				DoEvents();
				return;
			} else if(_startType == StartType.Item){
				GiveItem();
				return;
			} else {
				// クリック時のサウンドがあるなら
				if(_clickSound != null){
					_audio.PlayOneShot(_clickSound);
				}
			}
		}
		#endregion

		#region Enums
		// スタートタイプ
		public enum StartType{
			// クリック押したら
			Click,
			// スイッチがオンになった時
			Switch,
			// アイテムを使った時
			Item,	
			// メッセージを受け取った時			
			Message,
			// 部屋を出た時
			RoomOut,
		};
		#endregion
	}
}
