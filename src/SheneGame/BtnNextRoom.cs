/*
 * Button that, once clicked, asks the `Manager` to raise the stored stage number by one and reload
 * the game scene.
 */
using UnityEngine;

namespace SheneGame{
	public class BtnNextRoom : Common.MyButton
	{		
		#region　private
		// リファレンスマネージャー（コンストラクタでやらない方がいいのかｗな。。Awake関数までは触らないようにしとこ！）
		Manager _man;
		#endregion
		
		#region　Event function
		// Use this for initialization
		protected override void Start ()
		{
			base.Start();
			// マネージャー参照
			this._man = Manager.GetManager();
		}
		
		// クリック処理
		protected override void OnMouseDown ()
		{
			base.OnMouseDown();
			// This uses `_man` from `Start`, so it needs `Start` to have run first.
			_man.MoveNextStage();
		}
		#endregion
	}
}
