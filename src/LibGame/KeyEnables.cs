/*
 * Opens only when each target's own active flag matches its _enables entry; whether its parents
 * are active is ignored.
 */
using UnityEngine;

namespace LibGame {
	public class KeyEnables : EventKey {
		
		[SerializeField] GameObject[] _targets;

		[SerializeField] bool[] _enables;

		public override bool IsOpen()
		{
			for (int n=0; n < _targets.Length; ++n)
			{
				if (_enables[ n ] != _targets[ n ].activeSelf)
				{
					return false;
				}
			}
			return true;
		}
	
	}
}
