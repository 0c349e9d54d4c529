using UnityEngine;
using Library;
using System;

namespace SheneGame
{
	/// <summary>
	/// マネージャー クラスです<br>
	/// 各マネージャーをここから参照管理出来ます
	/// </summary>
	public class Manager : Common.MyManager
	{
		public enum SeqType
		{
			Init,
			Main,
			Exit,
			Pause,
			Clear,
			Result,
			StageCreate,
			
		}
		
		#region private
		// インスタンス
		static Manager _man;
		// その場に所持アイテムがあるかどうか
		bool _haveMedal;
		// デバッグ　部屋を調べるかどうか
		[SerializeField]bool _isDebugRoom = false;
		[SerializeField]int _debugArea;
		[SerializeField]int _debugStage;
		// メダルのオブジェクト
		[SerializeField]GameObject _meadl;
		#endregion


		/// <summary>
		/// シーケンスを変更します
		/// </summary>
		/// <param name="seq">シーケンスの種類</param>
		public void SeqChange(SeqType seq)
		{
			// The order here must match SeqType, because the enum value is used as the index.
			Type[] seqs = {typeof(SeqInit), typeof(SeqMain), typeof(SeqExit), typeof(SeqPause), typeof(SeqClear), typeof(SeqResult), typeof(SeqStageCreate)};
			
			// 引っ越しを受け取って変更する
			_seqMan.nowSeq.nextSeq = (SequenceBase)Activator.CreateInstance(seqs[(int)seq]);
		}

		public void MoveNextStage()
		{
			// そのままステージ増加分足す
			Common.LocalData data = this.globalMan.localData;
			// The stage is raised without checking it against GetStageNum.
			int stage =  data.stageNo + 1;
			data.SetStageNo(stage);
			Move(Common.MyEnum.Shenes.Game);
		}
		
		public override void Move (Common.MyEnum.Shenes shene)
		{				
			// 広告　終了
			GameFeat_invisibleIconAd();
			
			base.Move(shene);
		}
		
		/// <summary>
		/// ステージの数を取得します
		/// </summary>
		public int GetStageNum()
		{	
			return Common.MyConsts.MAX_STAGE_NUM;
		}
		/// <summary>
		/// メダルを取得します
		/// </summary>
		public void GetMedal()
		{
			_haveMedal = true;
			_meadl.SetActive(true);
		}
		
		/// <summary>
		/// クリアステージの記録を行います
		/// </summary>
		public void Clear()
		{
			// メダルによるクリアの判定
			if(_haveMedal){
				// The medal is recorded before the clear, and both are saved together below.
				globalMan.MedalGet(GetAreaNo(), GetStageNo());
			}
			globalMan.Clear(GetAreaNo(), GetStageNo());
			
			// セーブ
			globalMan.SaveGameFile();
		}
		
		/// <summary>
		/// 現在のステージがゲーム内かの判定
		/// </summary>
		/// <returns>
		/// true = ゲーム内  / false = ゲーム外
		/// </returns>
		public bool IsInGame()
		{
			// ゲームシーケンスなら
			return _seqMan.nowSeq is SeqMain;
		}
		
	#region event function
		// Use this for initialization
		protected override void Awake()
		{
			// The static instance and the sub-managers are set in Awake so other components can
			// use them in their own Start.
			base.Awake();
			
			// ゲームごとのシーケンスを設定する（デフォルトから変更）
			this._seqMan = new SequenceManager(new SeqInit());
			
			// インスタンス
			_man = this;
			
			// これが先にやっとかないとおかしくなる
			this.uiMan = this.GetComponent<UIManager>();
			// The sub-managers are expected on the same GameObject as Manager; a missing one stays
			// null.
			this.eventMan = this.GetComponent<EventManager>();
			this.musicMan = this.GetComponent<MusicManager>();
			this.goalMan = this.GetComponent<GoalManager>();
			this.menuMan = this.GetComponent<MenuManager>();
			this.stageMan = this.GetComponent<StageManager>();
			this.itemMan = this.GetComponent<ItemManager>();
			
			// デバックの時の直接移動
			if(_isDebugRoom){
				// Debug values overwrite the area and stage during Awake, before any Start reads
				// them.
				_man.SetAreaNo(_debugArea);
				_man.SetStageNo(_debugStage);
			}
			
		}
		protected override void Start ()
		{
			// 初期化の続きだ！
			base.Start();
		}
		protected override void Update()
		{
			base.Update();
		}
		
		#endregion
		
		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		/// <returns>Manager.</returns>
		public static Manager GetManager()
		{
			return _man;
		}
		
		#region public property
		
		/// <summary>
		/// ui manager.
		/// </summary>
		public UIManager uiMan			
		{
			get;
			private set;
		}
		
		/// <summary>
		/// イベントのリファレンス
		/// </summary>
		public EventManager eventMan	{
			get;
			private set;
		}
		
		/// <summary>
		/// 音楽のリファレンス
		/// </summary>
		public MusicManager musicMan	{
			get;
			private set;
		}
		
		/// <summary>
		/// ゴールの演出の管理
		/// </summary>
		public GoalManager goalMan	{
			get;
			private set;
		}
		
		/// <summary>
		/// メニューの管理
		/// </summary>
		public MenuManager menuMan	{
			get;
			private set;
		}
		
		public StageManager stageMan	{
			get;
			private set;
		}
		
		/// <summary>
		/// アイテムのリファレンス
		/// </summary>
		public ItemManager itemMan	{
			get;
			private set;
		}
		
		/// <summary>
		/// 	へやのカメラの管理
		/// </summary>
		public RoomCameraManager roomCameraMan;
		
		/// <summary>
		/// ステージ移動のオブジェクト
		/// </summary>
		public GameObject resultShortCut;
		
		#endregion
		
	}
}
