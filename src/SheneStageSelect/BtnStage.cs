/*
 * Shows the stage's one-based number and a star for its saved state. Tapping passes the button to
 * UIManager.SelectStage, which starts the stage on a repeat tap.
 */
using Common;
using Library;
using UnityEngine;

namespace SheneStageSelect
{
	public class BtnStage : MyButton {
		private Manager _man;
		private UIManager _uiMan;
		[SerializeField]
		private TextMesh _text;
		
		[SerializeField]
		private GameObject _medalStar;
		[SerializeField]
		private GameObject _clearStar;
		
		public int _areaNo { get; private set; }
		public int _stageNo { get; private set; }
		
		public void SetAreaNo(int no){
			_areaNo = no;
			SetObj();
		}
		
		public void SetStageNo(int no){
			_stageNo = no;
			_text.text = (no+1).ToString();
			SetObj();
		}
		
		private void SetObj(){
			_medalStar.SetActive(false);
			_clearStar.SetActive(false);
			
			
			// The manager is fetched here too, because SetAreaNo and SetStageNo are called right
			// after Instantiate, before Start runs.
			if(_man == null){
				_man = Manager.GetManager();
			}
			bool clearFlag = _man.IsClear(_areaNo, _stageNo);
			bool medalFlag = _man.HaveMedal(_areaNo, _stageNo);
			
			// A medal outranks a clear: a stage that is both cleared and medalled shows only the
			// medal star.
			if(medalFlag){
				_medalStar.SetActive(true);
				return;
			}
			if(clearFlag){
				_clearStar.SetActive(true);
				return;
			}
		}
		
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_man = Manager.GetManager();
			_uiMan = UIManager.GetManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			
			_uiMan.SelectStage(this);
		}
		
	}
}
