/*
 * An area button shows its frame and the medals needed to unlock it. It stays locked while the
 * player holds fewer medals than that. Tapping an unlocked area slides the camera to the stage
 * buttons and points them at this area, while a locked one plays the refusal sound.
 */
using UnityEngine;
using Library;
using Common;

namespace SheneStageSelect
{
	public class BtnArea : MyButton {
		
		[SerializeField]
		private AnimatorFrameControler _anime;
		[SerializeField]
		private GameObject _lockObj;
		[SerializeField]
		private TextMesh _textMedalNum;
		[SerializeField]
		private AudioClip _dontPlaySE;
		
		private CameraManager _camMan;
		private UIManager _uiMan;
		
		private int _releaseMedalNum;
		
		public int _areaNo { get; private set; }
		
		public void SetAreaNo(int areaNo){
			_areaNo = areaNo;
			_anime.SetFrame(areaNo);
		}
		public void SetReleaseMedalNum(int num){
			_releaseMedalNum = num;
			_textMedalNum.text = _releaseMedalNum.ToString();
			
			var man = Manager.GetManager();
			int haveMedalNum = man.GetMedalNum();
			// Needing 3 medals while holding 2 shows the lock and hides the area art; OnMouseDown
			// later checks the lock object's active state.
			if(haveMedalNum < _releaseMedalNum){
				_lockObj.SetActive(true);
				_anime.gameObject.SetActive(false);
			}
		}
		
		protected override void Awake () {
			base.Awake();
		}
		
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_camMan = CameraManager.GetManager();
			_uiMan = UIManager.GetManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			if(_lockObj.activeSelf){	
				PlaySE(_dontPlaySE);
				return;
			}
			_camMan.MoveTarget(CameraManager.Targets.stageButtons);
			
			_uiMan.SetAreaNo(_areaNo);
		}
	}
}
