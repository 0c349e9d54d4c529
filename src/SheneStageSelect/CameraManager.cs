/*
 * The stage select camera, kept as a static instance set in Awake. MoveTarget tweens only its x to
 * the x of the area or stage button group, and Start begins at the area buttons.
 */
using UnityEngine;
using System.Collections;
using Library;

namespace SheneStageSelect
{
	public class CameraManager : MonoBehaviour {
		
		private static CameraManager sMe;
		public enum Targets{
			areaButtons,
			stageButtons,
		}
		
		[SerializeField]
		private GameObject[] _target;
		private UIManager _uiMan;
		// Use this for initialization
		private void Awake(){
			sMe = this;
		}
		
		private void Start () {
			_uiMan = UIManager.GetManager();
			MoveTarget(Targets.areaButtons);
		}
		
		public static CameraManager GetManager() {return sMe;}
		
		public void MoveTarget(Targets t){
			GameObject obj = _target[(int)t];
			var hash = new Hashtable();
			hash.Add("x", obj.transform.Get2D().x);
			switch (t) {
			case Targets.areaButtons:
				hash.Add("oncomplete", "iTweenComplete");
				break;
			// Moving to the stage buttons hides the stage info panel until a stage is tapped.
			case Targets.stageButtons :
				_uiMan.SetViewStageInfo(false);
				break;
			}
			
			
			
			iTween.MoveTo(gameObject, hash);
		}
		
		private void iTweenComplete(){
		  
		}
		
	}
}
