/*
 * Moves the camera over a grid of rooms. The x cell is the room number, held within the area's
 * room count, and a nonzero y cell is an extra view. Each room change notifies the registered
 * objects and sets the in-game buttons for the new cell. It also raises isMovingRoom for one
 * Update cycle through a reserve flag. MoveExtra and MoveBack share a stack of earlier y cells.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Library;


namespace SheneGame
{
	public class RoomCameraManager : MonoBehaviour {
		
		[SerializeField]
		private Vector2 _offset;
		[SerializeField]
		private Vector2 _gridSize;

		private Vector2 _nowGrid;
		private int _roomNum;
		private Manager _man;
		private bool _movingReserve;

		private StageManager _stageMan;
		private Stack<int> _stackPreExNo;
		
		private List<KeyMoveInCount> _listKeyMoveInCount;
		private List<SenderMove> _listSenderMove;
		private List<SenderView> _listSenderView;

		public bool isMovingRoom{ get; private set; }
		
		
		public void AddKeyMoveInCount(KeyMoveInCount obj){
			_listKeyMoveInCount.Add(obj);
		}
		public void AddSenderMove(SenderMove obj){
			_listSenderMove.Add(obj);
		}
		public void AddSenderView(SenderView obj){
			_listSenderView.Add(obj);
		}
		
		public void MoveHere(){
			SetPosition(_nowGrid);
		}
		/// <summary>
		/// Pops the y cell saved by MoveExtra, so it needs a matching earlier MoveExtra call.
		/// </summary>
		public void MoveBack(){
			int preNo = _stackPreExNo.Pop();
			WorkMoveExtra(preNo);
		}
		
		public void MoveRight(){
			AddRoom(1);
			SetPosition(_nowGrid);
			SetMovingReserve(true);
		}
		
		public void MoveLeft(){
			AddRoom(-1);
			SetPosition(_nowGrid);
			SetMovingReserve(true);
		}
		
		public void MoveRoom(int roomNo){
			_nowGrid.x = roomNo;
			_nowGrid.y = 0;

			SetPosition(_nowGrid);
			SetMovingReserve(true);
			
			WorkRoomMove();
		}
		
		public void MoveExtra(int exNo){
			// Saves the current y so MoveBack can return to it, whether that is the main row or
			// another extra view.
			_stackPreExNo.Push((int)_nowGrid.y);
			
			WorkMoveExtra(exNo);
		}
		
		private void WorkMoveExtra(int exNo){
			_nowGrid.y = exNo;
			SetPosition(_nowGrid);
			if(exNo != 0){
				_man.uiMan.SetStyle(UIManager.Style.extra);
			}else{
				SetMovingReserve(true);
			}
		}

		private void WorkRoomMove(){
			WorkKeyMoveInCount();
			WorkSenderMove();
			WorkSenderView();
		}
		
		private void WorkSenderMove(){
			foreach(SenderMove s in _listSenderMove){
				if (s == null){ continue;}
				if(!s.gameObject.activeSelf){ continue;}
				
				s.Send();
			}
				
		}
		private void WorkSenderView(){
			foreach(SenderView s in _listSenderView){
				if (s == null){ continue;}
				if(!s.gameObject.activeSelf){ continue;}
				// Only objects whose room matches the current room are sent here, while SenderMove
				// above sends for every active object.
				if(s.roomNo != GetRoomNo()){ continue;}
				
				s.Send();
			}
		}
		
		private void WorkKeyMoveInCount(){
			foreach(KeyMoveInCount k in _listKeyMoveInCount){
				if (k == null){ continue;}
				if(!k.gameObject.activeSelf){ continue;}
				if(k.roomNo != GetRoomNo()){ continue;}
				
				k.CountUp();
			}
		}
		
		public void SetRoomNum(int size){
			_roomNum = size;
		}
		
		public int GetRoomNo(){
			return (int)_nowGrid.x;
		}
		
		/// <summary>
		/// Keeps x within 0..roomNum-1. For example, with 5 rooms, x 4 plus 1 gives 5 and is held
		/// at 4. The room handlers still run even when x is unchanged.
		/// </summary>
		private void AddRoom(int num){
			_nowGrid.x += num;
			if(_nowGrid.x >= _roomNum){
				_nowGrid.x = _roomNum - 1;
			}
			if(_nowGrid.x < 0){
				_nowGrid.x = 0;
			}
			
			WorkRoomMove();
		}
		
		private void SetPosition(Vector2 grid){
			if(!_man.IsInGame()) return;
			
			// Position is offset plus cell times grid size: offset (0,0), grid size (20,10) and
			// cell (2,0) give (40,0).
			var pos = _offset;
			pos.x += _gridSize.x * grid.x;
			pos.y += _gridSize.y * grid.y;
			
			transform.Set2D(pos);
			
			// Extra views leave the style to WorkMoveExtra. In the main row, room 0 gets left, the
			// last room gets right and the rest get center; with one room, left wins.
			if(grid.y != 0) return;
			
			var mn = _man.uiMan;
			if(grid.x == 0) mn.SetStyle(UIManager.Style.left);
			else if(grid.x == _roomNum - 1) mn.SetStyle(UIManager.Style.right);
			else mn.SetStyle(UIManager.Style.center);
		}
		
		private void SetMovingReserve(bool val){
			_movingReserve = val;
		}
		
		private void SetMoving(bool val){
			isMovingRoom = val;
		}
		
		private void Awake(){
			_listKeyMoveInCount = new List<KeyMoveInCount>();
			_listSenderMove = new List<SenderMove>();
			_listSenderView = new List<SenderView>();
			_stackPreExNo = new Stack<int>();
		}
		
		// Use this for initialization
		private void Start () {
			_man = Manager.GetManager();
			_stageMan = _man.stageMan;
			
			var data = _stageMan.GetAreaData();
			SetRoomNum(data.roomNum);
		}
		
		// Update is called once per frame
		private void Update () {
			if(isMovingRoom){ SetMoving(false);}
			if(_movingReserve){ SetMoving(true); SetMovingReserve(false);}
			
		}
	}
}
