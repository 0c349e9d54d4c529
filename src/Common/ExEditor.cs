/*
 * Runs in edit mode, so CreateObj can spawn the _objects entry at index _no straight from the
 * editor.
 */
using UnityEngine;

namespace Common {
	[ExecuteInEditMode]
	public class ExEditor : MonoBehaviour {
		[SerializeField] public GameObject[] _objects;

		[SerializeField] public int _no;

		public void CreateObj () {
			Instantiate(_objects[_no]);
		}
	// クラス終了
	} // class	
// 終了
} // namespace
