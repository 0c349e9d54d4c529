using Library;
using UnityEngine;

namespace Common {
	/// <summary>
	/// Per-scene manager found by MANAGER_NAME. It forwards progress queries to GlobalManager and
	/// music calls to the JukeBox on the global object.
	/// </summary>
	public class MyManager : ManagerBase
	{
		public enum MusicList  { opening };		// BGMリスト

		/// <summary>
		/// マネージャの在り処を返す
		/// </summary>
		public static GameObject GetManagerObj()
		{
			return GameObject.Find(MyConsts.MANAGER_NAME);
		}

		/// <summary>
		/// マネージャを返す
		/// </summary>
		public static MyManager GetMyManager() 
		{
			var manObj = GetManagerObj();
			// Throws when no object named MANAGER_NAME exists, since manObj is then null.
			return manObj.GetComponent<MyManager>();
		}

		/// <summary>
		/// 音のミュート化有無を返す
		/// </summary>
		public bool IsSoundEnable()
		{
			return globalMan.IsSoundEnable();
		}

		/// <summary>
		/// クリアしているか
		/// </summary>
		/// <returns> クリア=true </returns>
		public bool IsClear(int areaNo, int stageNo)
		{
			return globalMan.IsClear(areaNo, stageNo);
		}

		/// <summary>
		/// メダルを持っているか
		/// </summary>
		/// <returns> 獲得=true </returns>
		public bool HaveMedal(int areaNo, int stageNo)
		{
			return globalMan.HaveMedal(areaNo, stageNo);
		}

		/// <summary>
		/// 持ってるメダルの数を返す
		/// </summary>
		/// <returns> メダルの数int </returns>
		public int GetMedalNum()
		{
			return globalMan.GetMedalNum();
		}

		/// <summary>
		/// クリア率を返す
		/// </summary>
		public int GetClearRate()
		{
			return globalMan.GetClearPercentage();
		}

		/// <summary>
		/// 獲得したメダル速報
		/// </summary>
		public void Log() 
		{	
			for (int i = 0; i < MyConsts.MAX_AREA_NUM; i++)
			{
				for (int j = 0; j < MyConsts.MAX_STAGE_NUM; j++)
				{
					string result = string.Format("{0}-{1} > Clear:{2} , Medal:{3}"
												, i, j
												, globalMan.IsClear(i, j)
												, globalMan.HaveMedal(i, j)
												);
				}
			}
		}

		/// <summary>
		/// 音を消してから移動
		/// </summary>
		public virtual void MusicFadeAndMove(MyEnum.Shenes shene) {
			// Move is called straight after, without waiting for the fade.
			FadeStopMusic();
			Move(shene);
		}

		/// <summary>
		/// MyEnum でシーン移動
		/// </summary>
		public virtual void Move(MyEnum.Shenes shene) 
		{
			// Stops every running tween and clears registered paths so nothing from the old scene
			// keeps animating after the change.
			iTween.Stop ();
			iTweenPath.paths.Clear ();
			MoveSheneByStr(shene.ToString());
		}

		/// <summary>
		/// CSVのオープニング用 ステージ番号
		/// </summary>
		/// <param name="no"> ボタンのナンバー </param>
		public void SetStageNo(int no) {
			// Kept in the shared localData, not in this per-scene manager, so the choice outlives
			// the scene change.
			globalMan.localData.SetStageNo(no);
		}

		/// <summary>
		/// CSVのオープニング用 エリア番号
		/// </summary>
		/// <param name="no"> ボタンのナンバー </param>
		public void SetAreaNo(int no) {
			globalMan.localData.SetAreaNo(no);
		}

		public int GetStageNo() {
			return globalMan.localData.stageNo;
		}

		public int GetAreaNo() {
			return globalMan.localData.areaNo;
		}


		/// <summary>
		/// 音楽をつける
		/// </summary>
		public void FadePlayMusic(MusicList list) {
			// Music calls do nothing when no JukeBox was found, such as when a scene runs without
			// the global object.
			if (_jukeBox == null) return;
			_jukeBox.FadePlay((int)list);
		}
		/// <summary>
		/// 音楽かかってるか
		/// </summary>
		public bool IsMusicPlaying() {
			if (_jukeBox == null) return false;
			return _jukeBox.IsPlaying();
		}
		public void PlayMusic(MusicList list) {
			if (_jukeBox == null) return;
			_jukeBox.Play((int)list);
		}
		public void FadeStopMusic() {
			if (_jukeBox == null) return;
			_jukeBox.FadeStop();
		}

		protected GlobalManager globalMan;		// グローバルマネージャー

		JukeBox _jukeBox;

		/// <summary>
		/// グローバルのオブジェクトを返す
		/// </summary>
		protected GameObject GetGlobalGameObject()
		{
			return GlobalManager.GetGlobalGameObject();
		}

		protected override void Awake() 
		{
			base.Awake();
			// Taken in Awake, before any Start runs, so progress queries work from Start on.
			globalMan = Singleton<GlobalManager>.GetInstance();
		}

		protected override void Start () {
			base.Start();

			// The JukeBox stays null when the global object is missing.
			var obj = GetGlobalGameObject();

			if (obj != null)
			{
				_jukeBox = obj.GetComponent<JukeBox>();
			}
		}

		protected override void Update ()
		{
			base.Update();
		}
	} // class
} // namespace
