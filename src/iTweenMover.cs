/*
 * Moves an object along a named iTween path at a constant linear speed. Start takes the path name
 * from the attached iTweenPath when the field is empty, loads the points and can start moving at
 * once. Move shifts the points by offsetZ and hands them to iTween.
 */
using System.Collections;
using Library;
using UnityEngine;



public class iTweenMover : MonoBehaviour
{
	public float offsetZ;
	protected ComplateAction _action;
	
	protected delegate void ComplateAction();
	
	[SerializeField]
	protected float _speed;
	[SerializeField]
	protected bool _isStartMove;
	[SerializeField]
	private bool _isReadyPath;
	[SerializeField]
	private iTween.LoopType _loopType;
	[SerializeField]
	private bool _isComplateHide;
	[SerializeField]
	private string _pathName;
	
	private Vector3[] _pathList;
	
	public void Move ()
	{
		// Move does nothing until Start has loaded a path.
		if(_pathList == null){ return;}
		if(_isReadyPath){
			transform.position = _pathList[0];
			transform.AddPosZ(offsetZ);
		}
		//パスをずらす
		for(int i = 0;i < _pathList.Length;++i){
			_pathList[i].z += offsetZ;
		}

		
		var hash = new Hashtable();
		hash.Add("path", _pathList);
		hash.Add("easeType", iTween.EaseType.linear);
		hash.Add("speed", _speed);
		hash.Add("oncomplete", "OnComplate");
		hash.Add("loopType", _loopType);
		
		iTween.MoveTo(gameObject, hash);
	}
	
	private void OnComplate(){
		// iTween calls this by name when the path ends. Looping tweens do nothing here, while
		// one-shot tweens can hide the object and then run the subclass's action.
		if (_loopType != iTween.LoopType.none) {return;}
		if(_isComplateHide){
			gameObject.SetActiveSoft(false);
		}
		if(_action != null){ _action(); }
	}

	private void Awake ()
	{
	}

	protected virtual void Start ()
	{
		if(string.IsNullOrEmpty(_pathName)){
			_pathName = GetComponent<iTweenPath>().pathName;
		}
		
		_pathList = iTweenPath.GetPath(_pathName);
		
		if(_isStartMove){
			Move();
		}
	}

}
