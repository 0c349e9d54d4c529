/*
 * Shows area headers in order up to the first locked area. Under each header shown, it places one
 * copy of every stage button template in a row and gives it its area and stage. Cleared stages
 * also get a clear sign.
 */
using UnityEngine;
using Library;

namespace SheneStageSelect
{
	public class MenuManager : MonoBehaviour {
		
		private const int AREA_RELEASE_NUM = 2;
		
		[SerializeField]
		private GameObject[] headers;
		
		[SerializeField]
		private BtnStage[] _buttons;
		[SerializeField]
		private Vector2 _offset;
		[SerializeField]
		private Vector2 _margin;
		
		[SerializeField]
		private GameObject _clearSign;
		[SerializeField]
		private Vector3 _clearSignOffset;

		private Manager _man;
		
		public void CreateButton(){
			foreach(GameObject m in headers){
				m.SetActive(false);
			}

			for(int i = 0;i < headers.Length;++i){
				//ひとつ前のエリアで対象回数クリアしているか
				if(i != 0){
					int clearNum = _man.GetClearStageNum(i - 1);
					// With a threshold of 2, area 1 appears once area 0 has 2 clears. If area 1
					// has only 1, the loop stops and every later header stays hidden.
					if(clearNum < AREA_RELEASE_NUM){
						break;
					}
				}
				
				headers[i].SetActive(true);
				for(int j = 0;j < _buttons.Length;++j){
					
					GameObject header = headers[i];

					BtnStage obj = _buttons[j];
					
					var btn = Instantiate(obj) as BtnStage;
					btn.SetAreaNo(i);
					btn.SetStageNo(j);
					
					// Button j sits at header position plus offset plus j times margin; for
					// example, j 2 adds the margin twice.
					float posX = header.transform.position.x + _offset.x + _margin.x * j;
					float posY = header.transform.position.y + _offset.y + _margin.y * j;
					
					btn.transform.Set2D(posX, posY);
					
					AddClearSign(btn.gameObject, i, j);
				}
			}
		}
		
		private void AddClearSign(GameObject icon, int areaNo, int stageNo){
			if(!_man.IsClear(areaNo, stageNo)){
				return;
			}
			
			var clear = (GameObject)Instantiate(_clearSign);
			
			Vector3 pos = icon.transform.position;
			pos += _clearSignOffset;
			clear.transform.position = pos;
			// Parenting makes the sign move with its button.
			clear.transform.parent = icon.transform;
		}

		private void Start () {
			_man = Manager.GetManager();
		}
		
		// Update is called once per frame
		private void Update () {
		}
		
		
	}
}
