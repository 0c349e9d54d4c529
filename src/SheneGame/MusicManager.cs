/*
 * Plays one-shot event clips and looping stage music through the one AudioSource fetched in Start,
 * so each play replaces the clip already sounding. Event clips are chosen by enum value and stage
 * clips by the number given to SetStageNo.
 */
using UnityEngine;

namespace SheneGame
{
	public class MusicManager : MonoBehaviour
	{
		[SerializeField]
		private AudioClip[] _eventSound;
		[SerializeField]
		private AudioClip[] _stageSound;
		public enum EventTypes{
			clear,
		}
		
		private AudioSource _audio;
		private int _stageNo;

		public void SetStageNo(int stageNo){
			_stageNo = stageNo;
		}
		public void PlayEvent(EventTypes et){
			_audio.clip = _eventSound[(int)et];
			_audio.loop = false;
			_audio.Play();
		}
		public void PlayStage(){
			_audio.clip = _stageSound[_stageNo];
			_audio.loop = true;
			_audio.Play();
		}
		
		// Use this for initialization
		void Start () {
			_audio = GetComponent<AudioSource>();
		}
		
		// Update is called once per frame
		void Update () {
		}

	}
}
