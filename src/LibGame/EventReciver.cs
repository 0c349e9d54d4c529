/*
 * Runs the EventPlugin components on its own object once every enabled EventKey on it is open. It
 * plays separate sounds for click, locked and received. Keys are gathered once in Awake, while
 * plugins are gathered on each successful DoEvents.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Library;

namespace LibGame {
	public class EventReciver : MonoBehaviour {
		
		protected AudioSource _audio;

		[SerializeField] private AudioClip _recivedSE;

		[SerializeField] private AudioClip _lockSE;

		[SerializeField] private AudioClip _clickSE;

		[SerializeField] bool _isReuse;

		[SerializeField] bool _isRenderKeep;


		protected virtual void Awake() {
			_audio = gameObject.AddComponent<AudioSource>();
			_keys = new List<EventKey>();
			var keys = GetComponents<EventKey>();
			
			foreach (var key in keys) {
				_keys.Add(key);
			}
			_isDid = false;
		}

		protected virtual void OnMouseDown() {
			PlaySE(_clickSE);
		}

		public virtual bool DoEvents() {
			if (IsLock()) {
				PlaySE(_lockSE);
				return false;
			}

			// After the first run, a receiver that is not reusable returns false without playing
			// the lock sound.
			if (_isDid && _isReuse == false) { return false; }

			PlaySE(_recivedSE);
			_events = new List<EventPlugin>();
			var plugins = GetComponents<EventPlugin>();
			_events.AddRange(plugins);
			StartCoroutine(CoroutineEventWork());

			if (_isReuse == false) { gameObject.SetActiveSoft(false); }

			if (_isRenderKeep) {
				gameObject.SetRenderEnabled(true);
			} // if

			_isDid = true;
			return true;
		}


		protected void PlaySE(AudioClip clip) {
			if (_audio == null || clip == null) return;
			
			_audio.PlayOneShot(clip);
		}

		bool IsLock() {
			foreach (var key in _keys) {
				// Missing or disabled keys are skipped, so a receiver whose keys are all disabled
				// is never locked.
				if (key == null || key.enabled == false) continue;
				if (key.IsOpen() == false) {
					return true;
				}
			}
			return false;
		}

		IEnumerator CoroutineEventWork() {
			foreach (var ev in _events) {
				if(ev.enabled == false) continue;
				ev.Do();
				// Disabled plugins are skipped without a yield, so three enabled plugins run over
				// three frames.
				yield return 0;
			}
		}


		List<EventPlugin> _events;

		List<EventKey> _keys;

		bool _isDid;


	}
}
