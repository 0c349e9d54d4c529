using UnityEngine;
using Library;

namespace SheneGame{
	/// <summary>
	/// ゴール演出で動く猫
	/// </summary>
	public class GoalCat: iTweenMover
	{

		#region private
		/// <summary>
		/// 上で適用した時に出る最大速度
		/// </summary>
		[SerializeField]float _maxSpeed;
		/// <summary>
		/// dieメソッドを使うのか
		/// </summary>
		[SerializeField]bool _isDie = true;
		/// <summary>
		/// クリックされた時に鳴らすSE
		/// </summary>
		[SerializeField]AudioClip _se;
		/// <summary>
		/// Created in Start, so PlaySE before Start would meet a null reference.
		/// </summary>
		AudioSource _audio;
		#endregion
		#region public function
		/// <summary>
		/// 消滅させます
		/// </summary>
		public void Die()
		{
			Destroy(this.gameObject);
		}
		#endregion
		
		void PlaySE(){
			_audio.Play();
		}
		#region event unity function
		// Use this for initialization
		protected override void Start ()
		{
			// 使うのなら動き終了時に消すデリゲートを入れとく
			if(_isDie)this._action = Die;
			
			// 最大速度の補正
			if(_maxSpeed < _speed)_maxSpeed = _speed;
			// ランダムで速さを決める
			_speed = Random.Range(_speed, _maxSpeed);
			// 継承してるなら初期化関数入れないとだめなのですね。。
			base.Start();
			
			// オーディオ設定
			_audio = this.gameObject.AddComponent<AudioSource>();
			_audio.loop = false;
			_audio.clip = _se;
		}
		void OnMouseDown(){
			PlaySE();
		}
		#endregion

	}
}
