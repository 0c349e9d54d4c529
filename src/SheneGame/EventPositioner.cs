/*
 * Event step that moves one object when run. The serialized `CalcType` chooses whether to offset
 * it, place it at a fixed position, or copy another object's position.
 */
using UnityEngine;
using LibGame;

namespace SheneGame{
	public class EventPositioner : EventPlugin
	{
		#region public
		/// <summary>
		/// The value chooses how `Do` computes the new position of `_targetObject`.
		/// </summary>
		public enum CalcType{
			add,
			set,
			targetPosition
		}
		#endregion
		
		#region private
		/// <summary>
		/// ターゲットポジション計算時に使う場所
		/// </summary>
		[SerializeField]GameObject _targetPosition;
		/// <summary>
		/// ターゲットとなるオブジェクト
		/// </summary>
		[SerializeField]GameObject _targetObject;
		/// <summary>
		/// ポジションの情報
		/// </summary>
		[SerializeField]Vector3 _position;
		[SerializeField]CalcType _calcType;
		#endregion
		
		#region event function
		public override void Do ()
		{
			base.Do ();
			
			// いったん格納
			Vector3 vec = _targetObject.transform.position;

			// 何で計算の種類分け
			switch(_calcType)
			{
				// This offsets the current position. For example, an object at (1,2,0) with
				// `_position` (0,3,0) moves to (1,5,0).
				case CalcType.add:
					vec.x += _position.x;
					vec.y += _position.y;
					vec.z += _position.z;
					break;
				// This replaces the position outright, so the same example ends at (0,3,0).
				case CalcType.set:
					vec.x = _position.x;
					vec.y = _position.y;
					vec.z = _position.z;
					break;
				// This copies `_targetPosition`'s world position and ignores `_position`.
				case CalcType.targetPosition:
					vec = _targetPosition.transform.position;
					break;
				default:break;
			}
			_targetObject.transform.position = vec;
		}
		#endregion

		#region unity event

		// Use this for initialization
		void Start ()
		{
			// ターゲットオブジェクトの情報が空なら、自分の情報を持ってくる
			if (_targetObject == null) {
				// With no target assigned, the step moves its own object.
				_targetObject = gameObject;
			}
		}
		#endregion
		
		

	}

}
