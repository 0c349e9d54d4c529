/*
 * Tapping runs the base button handling, then slides the stage select camera back to the area
 * buttons.
 */
using Library;
using Common;
using UnityEngine;

namespace SheneStageSelect
{
	public class BtnBack : MyButton {
		
		private CameraManager _camMan;
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_camMan = CameraManager.GetManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			_camMan.MoveTarget(CameraManager.Targets.areaButtons);
		}
	}
}
