/*
 * Opens after at least _openClickNum clicks on this object, counting on from the serialized
 * _clickNum.
 */
using UnityEngine; 

namespace LibGame {
	public class KeyClickCount : EventKey {
		[SerializeField]
		int _openClickNum;

		[SerializeField]
		int _clickNum;

		public override bool IsOpen()
		{
			if (_clickNum >= _openClickNum) return true;
			return false;
		}

		void OnMouseDown()
		{
			++_clickNum;
		}
	}
}
