/*
 * The stage select scene manager, reached through a static reference set in Awake, with its own
 * sequence manager and the MenuManager found on the same object in Start. MoveGame writes the
 * chosen area and stage into the shared local data, fades out the music, then loads the game
 * scene.
 */
using UnityEngine;
using Library;
using Common;
using MiniJSON;

namespace SheneStageSelect
{
	/// <summary>
	/// マネージャー.
	/// stageセレクト用にマネージャーを拡張する
	/// </summary>
	public class Manager : MyManager {
		
		private static Manager _man;
		public static Manager GetManager(){return _man;}
		
		public MenuManager menuMan {get;private set;}
		
		public void MoveGame(int areaNo, int stageNo){
			var data = globalMan.localData;
			
			data.SetAreaNo(areaNo);
			data.SetStageNo(stageNo);
			
			FadeStopMusic();
			Move(MyEnum.Shenes.Game);
		}
		public int GetClearStageNum(int area){
			return globalMan.GetClearStageNum(area);
		}

		protected override void Awake ()
		{
			base.Awake ();
			
			//シーケンスは別個に立ち上げ
			_seqMan = new SequenceManager(new SeqInit());
			
			_man = this;

		}
		
		// Use this for initialization
		protected override void Start ()
		{
			base.Start ();
			menuMan = GetComponent<MenuManager>();
		}
		
		// Update is called once per frame
		protected override void Update () {
			base.Update();
			
		}
	}
}
