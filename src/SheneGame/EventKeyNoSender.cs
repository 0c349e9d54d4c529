/*
 * Event step that turns the current frames of its key objects into digits and sends them as text
 * to an event starter.
 */
using UnityEngine;
using Library;

namespace SheneGame{
	public class EventKeyNoSender : EventMessageSender 
	{
		[SerializeField]AnimatorFrameControler[] _keys;
		
		public override void Do ()
		{
			base.Do ();
			SendEventMessage(GetKeysStr());
		}
		
		string GetKeysStr(){
			string targetMess = string.Empty;
			// The loop runs from the last key to the first. Example: keys showing frames 1, 2, 3
			// in array order produce "321".
			for(int i = (_keys.Length-1); i >= 0; i--){
				AnimatorFrameControler obj = _keys[i];
				targetMess += obj._nowFrame;
			}
			return targetMess;
		}

		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
	}
}
