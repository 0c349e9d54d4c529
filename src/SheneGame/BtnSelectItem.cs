/*
 * Click target for one held item: `ItemManager` creates it, sets `_types`, and a click selects
 * that type.
 */
using UnityEngine;
namespace SheneGame
{
	public class BtnSelectItem : MonoBehaviour
	{
		/// <summary>
		/// 選択しているアイテムをここに登録します
		/// </summary>
		public ItemManager.ItemTypes _types;
		Manager _man;
	
		// Use this for initialization
		void Start ()
		{
			_man = Manager.GetManager();
		}
		#region event function
		void OnMouseDown ()
		{
			_man.itemMan.SelectItem(this);
		}
		#endregion

	}
	
}
