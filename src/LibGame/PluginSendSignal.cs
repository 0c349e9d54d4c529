/*
 * When run, calls DoEvents on each listed receiver whose own object is active.
 */
using UnityEngine;

namespace LibGame {
	public class PluginSendSignal : EventPlugin {
		[SerializeField]
		EventReciver[] _recivers;

		public override void Do()
		{
			base.Do();
			foreach (EventReciver er in _recivers)
			{				
				if (er.gameObject.activeSelf == false) continue;
				er.DoEvents();
			}
		}
	}
}
