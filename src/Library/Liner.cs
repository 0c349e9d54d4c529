using UnityEngine;

namespace Library{
/// <summary>
/// Slots in a row: slot i is the base position plus i steps.
/// </summary>
public class Liner : MonoBehaviour {

	public Transform _linerBase;
	[SerializeField]Vector3 _step;

	//--------------------------------------------
	public Vector3 GetPosition(int i)
	{
		return _linerBase.position + _step * i;
	}
}//Class
}
