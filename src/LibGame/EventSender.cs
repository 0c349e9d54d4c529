/*
 * Base for triggers: Send calls DoEvents on each listed receiver, or on a receiver on its own
 * object when the list is empty.
 */
using UnityEngine;

namespace LibGame {
	public abstract class EventSender : MonoBehaviour {
		[SerializeField]
		EventReciver[] _recivers;

		protected EventSender() {
		}

		public void Send() {
			if (_recivers.Length == 0) {
				EventReciver recv = GetComponent<EventReciver>();
				recv.DoEvents();
				return;
			}

			foreach (EventReciver recv in _recivers) {
				recv.DoEvents();
			}
		}
	}
}
