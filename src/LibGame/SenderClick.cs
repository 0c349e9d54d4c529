/*
 * Sends on click. If set to die, it plays _dieingSE and then calls SetActiveSoft(false); an
 * AudioSource is only added when that sound is set.
 */
using UnityEngine;
using Library;

namespace LibGame {
	public class SenderClick : EventSender {
		[SerializeField] bool _isClickDie;

		[SerializeField] AudioClip _dieingSE;

		AudioSource _audio;

		void Die() 
		{
			if (_audio != null) {
				_audio.PlayOneShot(_dieingSE);
			}
			
			gameObject.SetActiveSoft(false);
		}

		void Awake() {
			if (_dieingSE != null) {
				_audio = gameObject.AddComponent<AudioSource>();
			}
		}

		void OnMouseDown()
		{
			Send();
			
			if (_isClickDie) {
				Die();
			}
		}
	}
}
