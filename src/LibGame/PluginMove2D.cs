/*
 * When run, passes _2d to the Add2D or Set2D transform extension of the target, picked by
 * _moveType. Start uses this object when no target is set.
 */
using UnityEngine;
using Library;

namespace LibGame {
	public class PluginMove2D : EventPlugin {
		
		[SerializeField] GameObject _target;

		[SerializeField] Vector2 _2d;

		[SerializeField] MoveType _moveType;

		[System.Serializable]
		public enum MoveType {
			add,
			set,
		}
		
		public override void Do()
		{
			base.Do();

			switch (_moveType) {
				case MoveType.add:
					_target.transform.Add2D(_2d);
					break;

				case MoveType.set:
					_target.transform.Set2D(_2d);
					break;
			}
		}

		void Start ()
		{
			if (_target == null ) _target = gameObject;
		}
	}
}
