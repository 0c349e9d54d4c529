/*
 * When run, appends its message to the given ReciverStringStock as one piece of a typed code.
 */
using UnityEngine;

namespace LibGame {
	public class PluginSendString : EventPlugin {
		
		[SerializeField] private string message;

		[SerializeField] private ReciverStringStock _reciverStringStock;

		public override void Do()
		{
			base.Do();
			_reciverStringStock.AddString(message);			
		}
	}
}
