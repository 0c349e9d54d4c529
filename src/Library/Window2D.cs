/*
 * Builds a rectangular frame out of copies of the `window` prefab, centred on this object's
 * position. In `Start`, the prefab's sprite renderer is taken as the size of one piece, then
 * `SetView` runs. `SetView` calls `CreateWindow`, which lays out four corner pieces plus one run
 * of pieces per edge, parents each piece here and sets its frame from `PosType`. If `isCollider`
 * is set, a box collider covering the frame is then added. Finally `SetView` turns the renderers
 * of the direct children on or off.
 */
using UnityEngine;
namespace Library
{
	// ウインドウをセットアップする
	public class Window2D:MonoBehaviour
	{
		public AnimatorFrameControler window;
		/// <summary>
		/// The order matters: `CreateLine` passes `(int)posType` to `SetFrame`, so `leftTop` to
		/// `horizon` select frames 0 to 5 of the piece animation.
		/// </summary>
		private enum PosType
		{
			leftTop,
			rightTop,
			leftBottom,
			rightBottom,
			vertical,
			horizon
		}
		/// <summary>
		/// `width` and `height` count pieces, not world units, and are multiplied by one piece's
		/// sprite size in `CalcSize`.
		/// </summary>
		public int width;
		public int height;
		public bool isView = true;
		public bool isCollider = true;
		private float _worldWidth;
		private float _worldHeight;
		private BoxCollider2D _collider;
		private SpriteRenderer _spriteRenderer;
	
		#region public function
		/// <summary>
		/// Each call runs `CreateWindow`, then toggles the renderers of the direct children only.
		/// </summary>
		public void SetView(bool set)
		{
			CreateWindow();
			foreach(Transform tf in this.transform){
				// レンダラーがアタッチされているなら
				if(tf.renderer != null){
					tf.renderer.enabled = set;
				}
			}
		}
		#endregion
	
		#region private function
		// ボックスを編集するための値算出
		void CalcSize()
		{
			// 1つ分のスプライトのサイズ
			SpriteRenderer rend = _spriteRenderer;
			Vector2 spriteSize = new Vector2(
				rend.GetWidth(),
				rend.GetHeight()
				);
			// 全大きさに直す
			_worldWidth = spriteSize.x * width;
			// Example: sprite 1 unit wide and `width` 4 gives `_worldWidth` 4, so the corners sit
			// at x = -2 and x = 2.
			_worldHeight = spriteSize.y * height;
		}
		// コライダーを外側に生成します
		void AddCollider()
		{
			// 枠の外側にサイズ分生成する
			this._collider = this.gameObject.AddComponent<BoxCollider2D>();
			
			// 幅
			Vector2 vec = new Vector2();
			// One extra piece is added on each axis because the corners are centred on the edges.
			// With the example above, the width is 4 + 1 = 5, covering x from -2.5 to 2.5.
			vec.x = (this._worldWidth + this._spriteRenderer.GetWidth());
			// 高さ
			vec.y = (this._worldHeight + this._spriteRenderer.GetHeight());
			
			this._collider.size = vec;
		}
		
		// 枠の生成
		void CreateWindow(){
			// スプライトのサイズ計算
			CalcSize();
			
			// それぞれの所へオブジェクト生成だ！
			float worldWidth = _worldWidth;
			float worldHeight = _worldHeight;
				
			// 1枠分のサイズ
			float pixelWidthPos = window.GetSpriteRenderer().GetWidth();
			float pixelHeightPos = window.GetSpriteRenderer().GetHeight();
	
			// The first four entries are the corner centres. The last four are the start of each
			// edge run, one piece in from the top-left side. With the example, the top run starts
			// at x = -1 and steps right `width`-1 = 3 times, reaching x = 1 next to the corner at
			// 2.
			Vector2[] worldLines = new Vector2[8]{
				new Vector2(-worldWidth/2,	worldHeight/2), // 左上
				new Vector2(worldWidth/2,	worldHeight/2), // 右上
				new Vector2(-worldWidth/2,	-worldHeight/2),// 左下
				new Vector2(worldWidth/2,	-worldHeight/2),// 右下
				new Vector2(-worldWidth/2+pixelWidthPos,worldHeight/2),		// 上横
				new Vector2(-worldWidth/2+pixelWidthPos,-worldHeight/2),	// 下横
				new Vector2(-worldWidth/2,			worldHeight/2-pixelHeightPos),			// 左縦
				new Vector2(worldWidth/2,			worldHeight/2-pixelHeightPos)			// 右縦
			};
			
			// 0でないなら増加分を持たせる
			Vector2[] MoveVector= new Vector2[8]{
				Vector2.zero,
				Vector2.zero,
				Vector2.zero,
				Vector2.zero,
				new Vector2(1,0),
				new Vector2(1,0),
				new Vector2(0,-1),
				new Vector2(0,-1)
			};
		
			// それぞれの方向の増加を持たせる
			int[] lineNum = new int[8]{
				1,
				1,
				1,
				1,
				width-1,
				width-1,
				height-1,
				height-1
			};
			
			PosType[] posTypes = new PosType[8]{
				PosType.leftTop,
				PosType.rightTop,
				PosType.leftBottom,
				PosType.rightBottom,
				PosType.horizon,
				PosType.horizon,
				PosType.vertical, PosType.vertical
				};
				
			// 生成ッ！
			Vector3 basePos = this.transform.position;
			for(int i =0; i < worldLines.Length; i++){
				Vector3 pos = basePos;
				pos.x += worldLines[i].x;
				pos.y += worldLines[i].y;
				// Each start point is offset from this object's world position and paired by index
				// with its step direction, count and frame type.
				CreateLine(pos, lineNum[i], MoveVector[i].x, MoveVector[i].y, posTypes[i]);
			}
			if(isCollider){
				AddCollider();
			}
		}
		
		// 枠線の生成描き出し関数
		void CreateLine(Vector3 basePos, int num, float vecX, float vecY, PosType posType){
			SpriteRenderer spriteRender = this._spriteRenderer;
			for(int i = 0; i < num; i++){
				// 生成
				Vector3 pos = basePos;
				pos.x += spriteRender.GetWidth() * (i * vecX);
				pos.y += spriteRender.GetHeight() * (i * vecY);
				AnimatorFrameControler obj = CreateObject(pos);
				
				obj.SetFrame((int)posType);
			}
		}
		// オブジェクトを生成
		AnimatorFrameControler CreateObject(Vector3 pos){
			AnimatorFrameControler obj = (AnimatorFrameControler)Instantiate(window);
			obj.transform.position = pos;
			obj.transform.parent = this.transform;
			return obj;
		}
		#endregion
	
		#region UnityEvent function
		// Use this for initialization
		void Start ()
		{
			// This must happen before `SetView`, because `CreateLine` reads `_spriteRenderer` for
			// the spacing between pieces.
			this._spriteRenderer = window.GetSpriteRenderer();			
			SetView(isView);
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
		#endregion
	
	}
}
