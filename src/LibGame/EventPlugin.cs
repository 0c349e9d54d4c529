/*
 * Base for actions an EventReciver runs in turn; Do does nothing unless overridden.
 */
using UnityEngine; 

namespace LibGame {
	public abstract class EventPlugin : MonoBehaviour {
		protected EventPlugin()
		{
		}

		public virtual void Do()
		{
		}
	}
}
