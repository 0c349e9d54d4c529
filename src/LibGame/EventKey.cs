/*
 * Base for the conditions an EventReciver checks through IsOpen before running its plugins.
 */
using UnityEngine;

namespace LibGame {
	public abstract class EventKey : MonoBehaviour
	{
		public abstract bool IsOpen();
	}
}
