/*
 * Returns the current area's settings and loads the current stage prefab from Resources, unless
 * the debug flag is set, in which case no stage is loaded.
 */
using System;
using UnityEngine;

namespace SheneGame
{
	public class StageManager : MonoBehaviour {
		[SerializeField]
		private bool _isDebug;
		[SerializeField]
		private AreaData[] _areaData;
		
		private Manager _man;

		public AreaData GetAreaData(){
			return _areaData[_man.GetAreaNo()];
		}
		
		public void CreateStage(){
			int areaNo = _man.GetAreaNo();
			int stageNo = _man.GetStageNo();
			
			if(_isDebug) {return;}
			
			// For example, area 1 and stage 3 load "StageData/Area1/3".
			string pathObj = string.Format("StageData/Area{0}/{1}",areaNo, stageNo);
			GameObject stage = (GameObject)Resources.Load(pathObj);
			Instantiate(stage);
		}
		
		private void Start () {
			_man = Manager.GetManager();
		}
		
		// Update is called once per frame
		private void Update () {
		}
		
		[System.Serializable]
		public class AreaData {
			public int roomNum;
			public int startRoom;
		}

	}
}
