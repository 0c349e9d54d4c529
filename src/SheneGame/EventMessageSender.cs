/*
 * Base for event steps that pass text to an `ExEventStarter`. The starter runs its events only
 * when the text equals its configured message.
 */
using UnityEngine;
using Library;
using LibGame;

namespace SheneGame
{
	/// <summary>
	/// 別のEventにメッセージを送るのに使います
	/// </summary>
	public abstract class EventMessageSender : EventPlugin
	{
		#region private
		// イベント型の情報
		[SerializeField]ExEventStarter _target;	// イベントスターター
		#endregion

		#region　private function
		/// <summary>
		/// 置いてあるフレーム情報を送る
		/// </summary>
		protected virtual void SendEventMessage(string text)
		{
			_target.SendEventMessage(text);
		}
		#endregion
	}
}
