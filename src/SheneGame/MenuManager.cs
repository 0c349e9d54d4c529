using UnityEngine;
using Library;
namespace SheneGame{
	public class MenuManager : MonoBehaviour 
	{
		/// <summary>
		/// UI
		/// </summary>
		public enum UIs{
			blind,
			btnOtherRoom,
			btnNextRoom,
			btnReview,
			lblStage,
			btnPlayMore
		}
		
		/// <summary>
		/// ui style
		/// </summary>
		public enum Style{
			/// <summary>
			/// Init style
			/// </summary>
			none,
			/// <summary>
			/// pause style UI
			/// </summary>
			pause,
			/// <summary>
			/// clear style UI
			/// </summary>
			clear,
			/// <summary>
			/// all clear style UI
			/// </summary>
			allClear
		}	
		
		/// <summary>
		/// 	UIのスタイル（フラグ操作をこっちでやらない）。
		/// </summary>
		public Style _style{
			get;
			private set;
		}
		
		#region private
		/// <summary>
		/// そのStyle型な画面ごと、そして、その他のUIとか。
		/// </summary>
		[SerializeField]GameObject[] _uis;
		
		/// <summary>
		/// インスタンス
		/// </summary>
		Manager _man;
		#endregion
		
		#region public function
		/// <summary>
		/// セットスタイルをします
		/// </summary>
		/// <param name="style">Style.</param>
		public void SetStyle(Style style)
		{
			// 表示するのしないのフラグ
			bool[] flags = new bool[_uis.Length];
			// 広告などの判定
			bool isAds = false;
			
			// 判定式
			switch(style){
				// none hides every UI and turns ads off.
				case Style.none:break;
				case Style.pause:
					flags[(int)UIs.blind] = true;
					flags[(int)UIs.btnOtherRoom] = true;
					flags[(int)UIs.btnPlayMore] = true;
					flags[(int)UIs.lblStage] = true;
					flags[(int)UIs.btnReview] = true;
					isAds = true;
					break;
				// Only clear shows btnNextRoom, and clear hides the stage label, which pause
				// shows.
				case Style.clear:
					flags[(int)UIs.blind] = true;
					flags[(int)UIs.btnNextRoom] = true;
					flags[(int)UIs.btnOtherRoom] = true;
					flags[(int)UIs.btnPlayMore] = true;
					flags[(int)UIs.btnReview] = true;
					isAds = true;
					break;
				case Style.allClear:
					flags[(int)UIs.blind] = true;
					flags[(int)UIs.btnOtherRoom] = true;
					flags[(int)UIs.btnPlayMore] = true;
					flags[(int)UIs.btnReview] = true;
					isAds = true;
					break;
				default:break;
			}
			
			// 広告の表示フラグの判定
			AdWork(isAds);
			
			for(int i =0; i < _uis.Length; i++){
				// Every UI is set each call, so anything not flagged is hidden.
				_uis[i].SetActiveSoft(flags[i]);
			}
			
			// セット
			_style = style;
		}
		#endregion
		
		#region private function
		/// <summary>
		/// 広告の表示 フラグ
		/// </summary>
		/// <param name="val">If set to <c>true</c> value.</param>
		void AdWork(bool val)
		{
			// 広告の取得
			AdMobManager ad = AdMobManager.instance;
			// 表示しないなら
			if(!val){
				_man.GameFeat_invisibleIconAd();
			// 表示するなら
			}else{
				// The banner refreshes only when an AdMobManager instance exists; the icon ad is
				// shown either way.
				if(ad != null)ad.refresh();
				_man.GameFeat_visibleIconAd();
			}
		}
		
		#endregion
		#region event function
		// Use this for initialization
		void Start ()
		{
			// インスタンス参照
			_man = Manager.GetManager();
			
			// ステージ表示のラベル
			TextMesh text = _uis[(int)UIs.lblStage].GetComponent<TextMesh>();
			// ステージとエリアを統合して文字列にして出す 
			text.text = string.Format("STAGE {0} - {1}", _man.GetAreaNo()+1, _man.GetStageNo()+1);
		}
		
		// Update is called once per frame
		void Update ()
		{
	
		}
		#endregion
	}

}
