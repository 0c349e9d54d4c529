/*
 * Event step that switches between two groups of objects each time it runs. It uses either plain
 * `SetActive` or `SetActiveSoft`, chosen by `_isSoftActive`.
 */
using UnityEngine;
using System.Collections.Generic;
using LibGame;
using Library;

namespace SheneGame
{
	/// <summary>
	///オブジェクトのSetActiveのチェンジャー 
	/// </summary>
	public class EventMultiChanger : EventPlugin
	{
		#region private
		[SerializeField]GameObject[] _preObjects;
		[SerializeField]GameObject[] _afterObjects;
		[SerializeField]bool _isSoftActive;
		/// <summary>
		/// This counts calls to `Do`. Even counts hide `_preObjects` and show `_afterObjects`, and
		/// odd counts do the reverse, so the two groups take turns.
		/// </summary>
		int _count=0;
		#endregion
		
		#region　event function
		public override void Do ()
		{
			base.Do ();
			List<GameObject[]> objectTypes =new List<GameObject[]>(){_preObjects, _afterObjects};
			
			// カウントの奇偶による分岐
			SetEnables(objectTypes[_count%2], false);
			// Hiding happens before showing, so an object listed in both groups ends up active.
			SetEnables(objectTypes[(_count+1)%2], true);
			
			_count++;
		}
		
		void SetEnables(GameObject[] list, bool val)
		{
			foreach(var o in list)
			{
				// ソフトアクティブ化をしているのなら
				if(_isSoftActive)o.SetActiveSoft(val);
				// 通常なら
				else o.SetActive(val);
			}
		}
		#endregion

		#region　UnityEvent function
		// Use this for initialization
		void Start ()
		{
			// This gives the state before any `Do`, which the first `Do` (count 0) flips.
			SetEnables(_preObjects, true);
			SetEnables(_afterObjects, false);
		}
		#endregion

	}
}
