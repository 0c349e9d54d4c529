/*
 * The title scene manager, with a static reference and its own sequence manager set in Awake.
 * Before any scene move, it turns the quit popup off, stores the muter's sound state and writes
 * the config file, then calls the base Move.
 */
using UnityEngine;
using Library;
using Common;

namespace SheneTitle
{
	public class Manager : MyManager {
		
		private static Manager _man;
		
		[SerializeField]
		private Muter2D _muter;
		
		public static Manager GetManager(){return _man;}
		
		public override void Move(MyEnum.Shenes shene){
			GameFeat_SetQuitPopup(false);
			SaveConfig();
			base.Move(shene);
		}
		
		private void SetMuter(){
			_muter.SetEnable(globalMan.IsSoundEnable());
		}
		
		private void SaveConfig(){
			globalMan.SetMute(_muter.soundEnabled);
			globalMan.SaveConfigFile();
		}
		
		protected override void Awake ()
		{
			base.Awake ();

			//シーケンスは別個に立ち上げ
			_seqMan = new SequenceManager(new SeqInit());
			
			_man = this;
			
			GameFeat_SetQuitPopup(true);
			
		}
		
		// Use this for initialization
		protected override void Start () {
			base.Start();
			GameFeat_SetQuitPopup(true);
			
		}
		
		// Update is called once per frame
		protected override void Update () {
			base.Update();

		}
	}
}
