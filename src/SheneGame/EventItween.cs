/*
 * Event step that, once run, starts the movement of its assigned `iTweenMover` after the base
 * step.
 */
using UnityEngine;
using LibGame;
using Library;

namespace SheneGame
{
	public class EventItween : LibGame.EventPlugin
	{
		#region private
		[SerializeField]iTweenMover _target;
		#endregion

		#region　event function
		public override void Do ()
		{
			base.Do ();
			_target.Move();
		}
		#endregion
	}
}
