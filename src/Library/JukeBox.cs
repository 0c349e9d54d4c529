/*
 * Loops background music on the AudioSource of its own object, kept across scene loads. Play
 * starts a clip at full volume. FadePlay starts it silent, and Update raises the volume by
 * 1/_fadeSec a second. FadeStop makes Update lower it and stop the source at zero. Every call
 * needs Awake to have fetched _audio first.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Library{
/// <summary>
/// Plays the background music by number on its AudioSource, looping. It outlives scene changes.
/// </summary>
public class JukeBox : MonoBehaviour {

	[SerializeField]List<AudioClip> _clips;
	[SerializeField]float _fadeSec = 1.0f;

	private AudioSource _audio;
	// Volume change per second; positive rises, negative falls to a stop.
	private float _fadeSpeed = 0.0f;

	//--------------------------------------------
	public void Play(int no)
	{
		_fadeSpeed = 0.0f;
		_audio.volume = 1.0f;
		StartClip(no);
	}

	//--------------------------------------------
	public void FadePlay(int no)
	{
		// A _fadeSec of 0 gives an infinite speed, so the first Update jumps straight to full
		// volume; in FadeStop it stops at once.
		_fadeSpeed = 1.0f / _fadeSec;
		_audio.volume = 0.0f;
		StartClip(no);
	}

	//--------------------------------------------
	public void FadeStop()
	{
		_fadeSpeed = -1.0f / _fadeSec;
	}

	//--------------------------------------------
	public bool IsPlaying()
	{
		return _audio.isPlaying;
	}

	//--------------------------------------------
	void StartClip(int no)
	{
		_audio.clip = _clips[no];
		_audio.loop = true;
		_audio.Play();
	}

	//--------------------------------------------
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		_audio = GetComponent<AudioSource>();
	}

	//--------------------------------------------
	void Update()
	{
		if(_fadeSpeed == 0.0f) return;

		float vol = _audio.volume + _fadeSpeed * Time.deltaTime;
		if(vol >= 1.0f)
		{
			vol = 1.0f;
			_fadeSpeed = 0.0f;
		}
		if(vol <= 0.0f)
		{
			vol = 0.0f;
			_fadeSpeed = 0.0f;
			_audio.Stop();
		}
		_audio.volume = vol;
	}
}//Class
}
