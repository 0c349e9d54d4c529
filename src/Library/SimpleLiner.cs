/*
 * Arranges the listed objects in a grid anchored at _baseTarget's 2D position, filling rows of
 * _col items. Line sets each transform directly, and LineForButton moves each object through its
 * ButtonManager instead. Objects can be added at runtime before a layout call.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Library{
public class SimpleLiner : MonoBehaviour {

	//Serialize
	[SerializeField]List<GameObject> _list = null;//Attach two and more
	[SerializeField]bool _isStartRun = false;
	[SerializeField]int _col = 0;
	[SerializeField]float _offsetX = 0.0f;
	[SerializeField]float _offsetY = 0.0f;

	[SerializeField]GameObject _baseTarget = null;//null is myObject

	//------------------------------- Mono Method -------------------------------
	//--------------------------------------------
	void Awake()
	{
		// Without an explicit target the grid is anchored at this object, and a missing list
		// becomes empty so AddObject works.
		if(_baseTarget == null)_baseTarget = this.gameObject;
		if(_list == null)_list = new List<GameObject>();
	}

	//--------------------------------------------
 	void Start ()
	{
		if(_isStartRun)
		{
			Line();
		}
	}

	//------------------------------- more Method -------------------------------
	//--------------------------------------------
	public void AddObject(GameObject obj)
	{
		_list.Add(obj);
	}

	//--------------------------------------------
	public void Line()
	{
		Vector2 basePosition = _baseTarget.transform.Get2D();
		float width, height;

		for(int i=0 ; i<_list.Count ; i++)
		{
			GameObject obj = _list[i];
			// A skipped null entry still uses up its grid slot, because i keeps counting.
			if(obj == null) continue;//null is mistake

			// Column is i % _col and row is i / _col by integer division; with _col 3, index 4
			// lands at column 1, row 1, offset (_offsetX, _offsetY).
			width = i % _col * _offsetX;
			height = i / _col * _offsetY;

			obj.transform.Set2D(basePosition.x + width, basePosition.y + height);
		}
	}

	//--------------------------------------------
	public void LineForButton()
	{
		Vector2 basePosition = _baseTarget.transform.Get2D();
		float width, height;

		for(int i=0 ; i<_list.Count ; i++)
		{
			GameObject obj = _list[i];
			if(obj == null) continue;//null is mistake

			width = i % _col * _offsetX;
			height = i / _col * _offsetY;

			// The grid math matches Line, but the position goes through
			// ButtonManager.SetNewPosition2D rather than the transform.
			ButtonManager bm = obj.GetComponent<ButtonManager>();

			bm.SetNewPosition2D(new Vector2(basePosition.x + width, basePosition.y + height));
		}
	}
}//Class
}
