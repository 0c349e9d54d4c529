/*
 * Combination key that opens only when each keyObjects entry is showing the index at the same
 * position in keyCodes.
 */
using UnityEngine; 

namespace LibGame {
	public class KeyChangerStates : EventKey {
		[SerializeField] int[] keyCodes;

		[SerializeField] PluginObjectChanger[] keyObjects;

		public override bool IsOpen()
		{
			for (int n=0; n < keyObjects.Length; ++n)
			{
				if (keyCodes[ n ] != keyObjects[ n ].GetNowNo())
				{
					return false;
				}
			}
			return true;
		}
	}
}
