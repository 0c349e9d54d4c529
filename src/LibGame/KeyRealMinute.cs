/*
 * Opens while the device clock's minute is inside the inclusive range _openMinStart to
 * _openMinEnd, for example 10 to 14.
 */
using UnityEngine;

namespace LibGame {
	public class KeyRealMinute : EventKey {
		[SerializeField]
		int _openMinStart;

		[SerializeField]
		int _openMinEnd;
		
		public override bool IsOpen()
		{
			int min = System.DateTime.Now.Minute;
	
			if (_openMinStart <= min && min <= _openMinEnd) return true;
			return false;
		}
	}
}
