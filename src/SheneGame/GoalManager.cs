/*
 * In `Start`, this picks the goal prefab by the current area number, instantiates it and gathers
 * every `iTweenMover` among its children, hiding each one. `Move` later shows each mover and
 * starts it.
 */
using UnityEngine;
using Library;

namespace SheneGame{
	public class GoalManager : MonoBehaviour 
	{
		
		#region private
		/// <summary>
		/// ゴールの動きをするオブジェクト
		/// </summary>
		[SerializeField]GameObject[] _goalActions;
		/// <summary>
		/// 動かすもの
		/// </summary>
		iTweenMover[] _moveObjects;
		Manager _man;
		#endregion
	
		#region　public function
		/// <summary>
		/// ゴールの演出を動かす
		/// </summary>
		public void Move()
		{
			foreach(var o in _moveObjects)
			{
				// ゴール演出をアクティブにして動かす
				o.gameObject.SetActiveSoft(true);
				o.Move();
			}
		}
		#endregion
		
		#region＊イベント関数
		// Use this for initialization
		void Start ()
		{
			// インスタンス化して適用
			_man = Manager.GetManager();
			// The area number indexes `_goalActions` directly, so the array needs an entry at
			// every area number used.
			GameObject instance = (GameObject)Instantiate(_goalActions[_man.GetAreaNo()]);
			
			// 吐き出して子からコンポーネント取得
			_moveObjects = instance.GetComponentsInChildren<iTweenMover>();
			
			// 吐き出した物を非アクティブにする
			foreach(var o in _moveObjects)
			{
				// The movers stay hidden until `Move` reactivates and starts them.
				o.gameObject.SetActiveSoft(false);
			}
		}
		#endregion
	}
	
}
