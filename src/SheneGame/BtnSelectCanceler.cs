/*
 * Click target that clears the current item selection through the `Manager`'s item manager,
 * fetched in `Start`.
 */
using UnityEngine;
namespace SheneGame
{
	public class BtnSelectCanceler : MonoBehaviour
	{
		#region prite
		Manager _man;
		// Use this for initialization
		void Start ()
		{
			_man = Manager.GetManager();
		}
		
		#endregion
	
		#region event function
		void OnMouseDown ()
		{
			_man.itemMan.SelectCancel();
		}
		#endregion
	
	}
	
}
