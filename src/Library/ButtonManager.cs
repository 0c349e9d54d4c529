/*
 * A push button. A press shifts it by a small offset from a stored rest position, plays its sound
 * and turns its colliders off, so it cannot be pressed twice. Release or re-enable puts it back at
 * rest and, when _isReuse is set, turns the colliders on again.
 */
using UnityEngine;

namespace Library {
	public class ButtonManager : MonoBehaviour {
		
		private AudioSource _audioSource;
		public AudioClip audioClip;

		protected Vector3 _defLocalPos;

		public float offsetX = 0.05f;
		public float offsetY = -0.05f;

		[SerializeField]
		public bool _isReuse;
	
		protected virtual void Awake() {
			if(audioClip != null) _audioSource = gameObject.AddComponent<AudioSource>();
			// The rest position is taken here, so later moves must go through SetNewPosition or
			// SetNewPosition2D to update it.
			_defLocalPos = transform.localPosition;
		}

		// Use this for initialization
		protected virtual void Start () {
		}
		
		// Update is called once per frame
		protected virtual void Update () {		
		}



		public void SetNewPosition2D(Vector2 pos)
		{
			// Keeps the current z so only x and y move, then stores the result as the new local
			// rest position.
			var newPos = new Vector3(pos.x, pos.y, transform.position.z);
			transform.position = newPos;
			_defLocalPos = transform.localPosition;
			
		}
		public void SetNewPosition(Vector3 pos)
		{
			transform.position = pos;
			_defLocalPos = transform.localPosition;
			
		}

		public void SetReuse(bool val)
		{
			_isReuse = val;
		}
		
		
		protected void PlaySE(AudioClip clip) {
			if (_audioSource == null) return;
			_audioSource.clip = clip;
			_audioSource.Play();
		}

		void PlaySE() {
			if (_audioSource == null || audioClip == null) return;
			_audioSource.clip = audioClip;
			_audioSource.Play();
		}

		protected void Reuse()
		{
			if (collider != null) collider.enabled = true;
			if (collider2D != null) collider2D.enabled = true;
		}
		
		protected virtual void OnMouseDown() {
			Vector3 pos = _defLocalPos;
			pos.x += offsetX;
			// With the default offsets, a press moves the button 0.05 right and 0.05 down from
			// rest.
			pos.y += offsetY;
			transform.localPosition = pos;
			PlaySE();

			if (collider != null) collider.enabled = false;
			if (collider2D != null) collider2D.enabled = false;
		}
		
		protected virtual void OnMouseUp() {
			transform.localPosition = _defLocalPos;

			if (_isReuse) { Reuse(); }
		}

		protected virtual void OnEnable() {

			transform.localPosition = _defLocalPos;
			if (_isReuse) { Reuse(); }
		}

	} // class
} // namespace
