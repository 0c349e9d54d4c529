/*
 * Collects strings and runs its events only when the text equals _keyCode exactly; auto check
 * tests once the text is as long as the code.
 */
using UnityEngine;

namespace LibGame {
	public class ReciverStringStock : EventReciver {
		[SerializeField]
		private string _keyCode;

		[SerializeField]
		private AudioClip _missMatchSE;

		[SerializeField]
		private bool _isAutoCheck;

		[SerializeField]
		private string _stackStr;

		public void AddString(string str) {
			_stackStr += str;

			if (_isAutoCheck == true) {
				if (_stackStr.Length >= _keyCode.Length) {
					DoEvents();
				} // if
			} // if
		}

		public override bool DoEvents() {
			if(IsMatch() == false) {
				PlaySE(_missMatchSE);
				return false;	
			}
			return base.DoEvents();
		}

		bool IsMatch() {
			string str = _stackStr;
			// Clearing before comparing starts each entry fresh: with code ABC, AB then C matches,
			// but AX then C fails.
			_stackStr = string.Empty;

			// 大文字小文字は区別する
			if (str != _keyCode) { return false; }
			
			return true;	
		}
	}
}
