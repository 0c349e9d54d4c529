using UnityEngine;
using System.Collections.Generic;
using Library;

namespace SheneGame
{
	public class ItemManager : MonoBehaviour
	{
		/// <summary>
		/// 見つからなかった時の番号
		/// </summary>
		const int UNKNOWN_ITEM = -1;
		
		/// <summary>
		/// アイテムの種類は生成するプレハブの番号と一緒です
		/// </summary>
		public enum ItemTypes
		{
			/// <summary>
			/// none is -1 and the others start at 0, so each item's value is its prefabItems index;
			/// none must never reach AddItem.
			/// </summary>
			none = UNKNOWN_ITEM,
			kyuri = 0,
			hashigo,
			key_g,
			key_b,
			key_r,
			candy,
			baketsu,
			hana,
			mop,
			hako,
			kokubankeshi,
			scoop,
			senryo,
			kanazuti,
			tane,
			pen
		}

		#region private
		/// <summary>
		/// 生成するアイテム
		/// </summary>
		[SerializeField]Item[] prefabItems;
		/// <summary>
		/// 生成場所決定のライナー
		/// </summary>
		[SerializeField]Liner _liner;
		/// <summary>
		/// カーソル
		/// </summary>
		[SerializeField]GameObject _cursor;
		/// <summary>
		/// アイテム取得時のSE
		/// </summary>
		[SerializeField]AudioClip _itemGetSE;
		/// <summary>
		/// アイテム選択時のSE
		/// </summary>
		[SerializeField]AudioClip _itemSelSE;
		/// <summary>
		/// 選択解除のレイヤーをもつスクリプト
		/// </summary>
		[SerializeField]BtnSelectCanceler _selectCanceler;
		/// <summary>
		/// 選択解除枠のフレーム
		/// </summary>
		[SerializeField]BtnSelectItem _backFrame;
		
		Vector3 _cursorDefPos;
		/// <summary>
		/// The select item.
		/// </summary>
		ItemTypes _selectedItem;
		/// <summary>
		/// 所持しているアイテムの種類を格納する
		/// </summary>
		List<ItemTypes> _itemTypes;

		List<Item> _getItems;
		
		AudioSource _audio;
		#endregion
		
		#region public function
		/// <summary>
		/// アイテムをリストに格納し、所持アイテムに追加し、描写する。
		/// </summary>
		/// <param name="item">Item.</param>
		public void AddItem(ItemTypes item)
		{
			// リストに格納
			_itemTypes.Add(item);
			
			// 生成
			Item newItem = (Item)Instantiate(prefabItems[(int)item]);
			// 親、場所調整
			newItem.transform.parent = _liner._linerBase;
			// The item is parented under the liner base, and its final position is then set by
			// ItemView.
			newItem.transform.localPosition = Vector3.zero;
			
			// タッチレイヤーオブジェクトを生成
			BtnSelectItem layer = (BtnSelectItem)Instantiate(_backFrame);
			// The touch layer is a child of the item pushed 1 back in z, so it goes with the item
			// and is destroyed with it.
			layer.transform.parent = newItem.transform;
			layer.transform.localPosition = Vector3.zero;
			// 奥に置く
			layer.transform.AddPosZ(1);
			// 渡す種類
			layer._types = item;
			
			// 追加
			_getItems.Add(newItem);
			
			// サウンド
			PlaySE(_itemGetSE);
			
			// 調整
			ItemView();
		}

		/// <summary>
		/// アイテムを選択する 
		/// </summary>
		/// <param name="item">Item.</param>
		public void SelectItem(BtnSelectItem item)
		{
			// カーソルを目的の矢先に持ってく
			_cursor.transform.position = item.transform.position;
			// 前に出す
			_cursor.transform.AddPosZ(-1);
			
			// サウンドを出す
			PlaySE(_itemSelSE);
			
			// アイテム登録
			_selectedItem = item._types;
		}
		
		/// <summary>
		/// 選択を解除する
		/// </summary>
		public void SelectCancel()
		{
			// 空なら抜ける
			if(_selectedItem == ItemTypes.none)return;
			
			// カーソルを初期位置に
			_cursor.transform.position = _cursorDefPos;
			
			// サウンドを出す
			PlaySE(_itemSelSE);
			
			// アイテムを
			_selectedItem = ItemTypes.none;
		}
		
		/// <summary>
		/// アイテムを使う
		/// </summary>
		public void UseItem()
		{
			// 検索
			int num = GetItemNo(_selectedItem);
			// 失敗
			if(num == UNKNOWN_ITEM)return;
			
			// アイテムを削除する
			_itemTypes.RemoveAt(num);
			
			Item item = _getItems[num];
			// Both lists are trimmed at the same index to keep them aligned.
			DestroyObject(item.gameObject);
			_getItems.RemoveAt(num);
			
			// 選択を解除する
			SelectCancel();
			
			// 調整
			ItemView();
		}
		
		/// <summary>
		/// 所持している選択中のアイテムを取得します。
		/// </summary>
		/// <returns>選択中のアイテム</returns>
		public ItemTypes GetSelItem()
		{
			// Returns none when nothing is selected.
			return _selectedItem;
		}
		#endregion

		#region　private function
		void PlaySE(AudioClip clip){
			_audio.PlayOneShot(clip);
		}
		/// <summary>
		/// 欲しいアイテムの番号を探し出す
		/// </summary>
		/// <returns>欲しいアイテムの番号</returns>
		/// <param name="item">欲しい種類</param>
		int GetItemNo(ItemTypes item)
		{
			for(int i =0; i < _itemTypes.Count; i++)
			{
				if(_itemTypes[i] == item)return i;
			}
			return UNKNOWN_ITEM;
		}
		
		/// <summary>
		/// 所持アイテムの描画を調整する
		/// </summary>
		void ItemView(){
			for(int i =0; i < _getItems.Count; i++)
			{
				Item item = _getItems[i];
				// Items are re-laid from slot 0 in order, so removing one closes the gap.
				item.transform.position = _liner.GetPosition(i);
			}
		}
		#endregion
		#region event function
		// Use this for initialization
		void Start ()
		{
			// カーソルの初期位置を記録
			_cursorDefPos = _cursor.transform.position;
			
			// The lists are created in Start, so AddItem before Start would meet a null reference.
			this._itemTypes = new List<ItemTypes>(0);
			this._getItems = new List<Item>(0);
			// オーディオ
			this._audio = GetComponent<AudioSource>();
			// 暫定
			this._selectedItem = ItemTypes.none;
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
		#endregion
	}

}
