/*
 * The stage select screen controller, reached through a static instance set in Awake. Start
 * creates the area buttons and one shared row of stage buttons, then shows the medal count and
 * clear rate. Choosing an area points every stage button at it. The first tap on a stage shows its
 * info, and a second tap on the same button starts the game.
 */
using UnityEngine;
using Library;
using System.Collections.Generic;

namespace SheneStageSelect
{
	public class UIManager : MonoBehaviour {
		
		private static UIManager sMe;
		
		[SerializeField]
		private BtnStage _pfBtnStage;
		[SerializeField]
		private SimpleLiner _linerBtnStage;
		private List<BtnStage> _listBtnStage;
		
		[SerializeField]
		private BtnArea _pfBtnArea;
		[SerializeField]
		private SimpleLiner _linerBtnArea;
		[SerializeField]
		private int _areaNum = Common.MyConsts.MAX_AREA_NUM;
		[SerializeField]
		private int _stageNum = Common.MyConsts.MAX_STAGE_NUM;
		
		[SerializeField]
		private TextMesh _textMedalNum;
		[SerializeField]
		private TextMesh _textClearRate;
		[SerializeField]
		private TextMesh _textStageNo;
		[SerializeField]
		private GameObject _stageInfo;
		[SerializeField]
		private GameObject _medalObj;
		
		private List<BtnArea> _listBtnArea;
		private BtnStage _preBtnStage;
		
		private Manager _man;
		
		
		
		public static UIManager GetManager () { return sMe;}
		
		public void SetViewStageInfo(bool val){
			_stageInfo.SetActive(val);
		}
		public void GameStart(){
			// Turning off reuse and the collider on every stage button blocks further taps while
			// the scene changes.
			foreach(var o in _listBtnStage){
				o._isReuse = false;
				o.collider2D.enabled = false;
			}
			_man.MoveGame(_preBtnStage._areaNo, _preBtnStage._stageNo);
		}
		
		public void SetAreaNo(int no){
			// Clearing the selection means the first tap in the new area only shows info.
			_preBtnStage = null;
			foreach(var o in _listBtnStage){
				o.SetAreaNo(no);
			}
		}
		
		public void CreateBtnStage(){
			for(int i = 0;i < _stageNum;++i){
				// Each button is created once with only its stage number and gets its area later
				// through SetAreaNo.
				BtnStage btn = (BtnStage)Instantiate(_pfBtnStage);
				btn.SetStageNo(i);
				_listBtnStage.Add(btn);
				_linerBtnStage.AddObject(btn.gameObject);
			}
			_linerBtnStage.LineForButton();
		}

		public void CreateBtnArea(){
			// Medals needed for each area, indexed by area number: area 0 is open from the start,
			// area 1 needs 3 and area 2 needs 8.
			int[] medalNum = {0,3,8};
			for(int i = 0;i < _areaNum;++i){
				BtnArea btn = (BtnArea)Instantiate(_pfBtnArea);
				btn.SetAreaNo(i);
				btn.SetReleaseMedalNum(medalNum[i]);
				_listBtnArea.Add(btn);
				_linerBtnArea.AddObject(btn.gameObject);
			}
			_linerBtnArea.LineForButton();
		}
		
		public void SelectStage(BtnStage btn){
			//２回目に押されたら開始
			if(_preBtnStage == btn){
				_preBtnStage = btn;
				GameStart();
				return;
			}
			
			_preBtnStage = btn;
			SetViewStageInfo(true);
			
			int areaNo = btn._areaNo;
			int stageNo = btn._stageNo;
			
			
			// Numbers are shown one-based, so area 0, stage 4 reads "1 - 5".
			_textStageNo.text = string.Format("{0} - {1}", areaNo + 1, stageNo + 1);
			
			bool medalFlag = _man.HaveMedal(areaNo, stageNo);
			_medalObj.SetActive(medalFlag);
		}
		
		private void Init(){
			_textMedalNum.text = _man.GetMedalNum().ToString();
			_textClearRate.text = _man.GetClearRate().ToString() + " %";
			
			_man.Log ();
		}
		
		private void Awake () {
			sMe = this;
			_listBtnStage = new List<BtnStage>();
			_listBtnArea = new List<BtnArea>();
		}
		
		private void Start () {
			_man = Manager.GetManager ();
			
			CreateBtnArea();
			CreateBtnStage();
			Init();
		}
	}
}
