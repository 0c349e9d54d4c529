/*
 * Switches the in-game buttons on or off as a group for each style. For each button, the renderer,
 * the 2D collider and the ButtonManager reuse flag are set together, so a hidden button also
 * ignores taps.
 */
using UnityEngine;

namespace SheneGame
{
	public class UIManager : MonoBehaviour {
		
		public enum Style {
			left,
			center,
			right,
			extra,
			pause,
			none
		}
		
		public enum UIs {
			btnLeft,
			btnRight,
			btnBack,
			btnPause,
			btnClose,
		}
		
		[SerializeField]
		private BtnRoomMove _btnLeft;
		[SerializeField]
		private BtnRoomMove _btnRight;
		[SerializeField]
		private BtnRoomMove _btnBack;
		[SerializeField]
		private BtnPause _btnPause;
		[SerializeField]
		private BtnPause _btnClose;
		
		
		public Style _style{get;private set;}
		
		public void SetStyle(Style style){
			_style = style;
			// This order must match the UIs enum, because flags are indexed by its values.
			GameObject[] ui = {
				_btnLeft.gameObject,
				_btnRight.gameObject,
				_btnBack.gameObject,
				_btnPause.gameObject,
				_btnClose.gameObject,
			};
			
			bool[] flags = new bool[ui.Length];
			for(int i = 0;i < flags.Length;++i){
				flags[i] = false;
			}
			
			switch (_style) {
			// Left shows right and pause, right shows left and pause, and center shows all three.
			// Extra shows only back, pause shows only close, and none hides everything.
			case Style.left:
				flags[(int)UIs.btnRight] = true;
				flags[(int)UIs.btnPause] = true;
				break;
			case Style.right:
				flags[(int)UIs.btnLeft]  = true;
				flags[(int)UIs.btnPause] = true;
				break;
			case Style.center:
				flags[(int)UIs.btnRight] = true;
				flags[(int)UIs.btnLeft]  = true;
				flags[(int)UIs.btnPause] = true;
				break;
			case Style.extra:
				flags[(int)UIs.btnBack]  = true;
				break;
			case Style.pause:
				flags[(int)UIs.btnClose] = true;
				break;
			case Style.none:
				break;
			default:
				break;
			}
			
			for(int i = 0;i < flags.Length;++i){
				ui[i].renderer.enabled = flags[i];
				ui[i].collider2D.enabled = flags[i];
				ui[i].GetComponent<Library.ButtonManager>().SetReuse(flags[i]);
			}
		}
		
		// Use this for initialization
		private void Start () {
		}
		
		// Update is called once per frame
		private void Update () {
		}
	}
}
