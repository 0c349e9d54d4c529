using UnityEngine;
using Library;
namespace SheneGame{
	public class EventFrameChanger : LibGame.EventPlugin 
	{
		[SerializeField]AnimatorFrameControler _target;

		public override void Do ()
		{
			base.Do ();
			_target.NextFrame();
		}
		
		// Use this for initialization
		void Start ()
		{
			// ターゲットがないなら、自分のフレームチェンジャーを持ってくる
			if (_target == null) {
				// Falls back to a controller on the same object only when the inspector left none.
				_target = GetComponent<AnimatorFrameControler> ();
			}
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
	}
}
