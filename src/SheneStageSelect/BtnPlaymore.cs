/*
 * Tapping runs the base button handling and then calls GameFeat_loadGF on the manager fetched in
 * Start.
 */
using Common;
using Library;
using UnityEngine;

namespace SheneStageSelect
{
	public class BtnPlaymore : MyButton {
	
		private MyManager _man;
		// Use this for initialization
		protected override void Start () {
			base.Start();
			_man = MyManager.GetMyManager();
		}
		
		protected override void OnMouseDown ()
		{
			base.OnMouseDown ();
			_man.GameFeat_loadGF();
		}

	}
}
