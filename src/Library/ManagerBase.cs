/*
 * Works as the per-scene base manager. Awake stores this instance as a static singleton, records
 * the system language and adds a FadeControl that fades in from black. A scene change fades to
 * black and a coroutine polls the fader, loading the named level only once the fade has ended.
 * GameFeat_ methods forward to the GameFeatManager fetched in Start and do nothing before then.
 * Update forwards each frame to the SequenceManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Library{
public class ManagerBase : MonoBehaviour {
	//------------------------------- Member -------------------------------
	public SystemLanguage language;
	public float fadeSec = 1.0f;

	protected FadeControl _fader = null;
	protected SequenceManager _seqMan = null;

	/// <summary>
	/// Holds the instance whose Awake ran last; GetManagerBase returns null until some ManagerBase
	/// has run Awake.
	/// </summary>
	private static ManagerBase sMe = null;

	private bool isMoving = false;
	private GameFeatManager _gameFeat = null;

	//------------------------------- Mono Method -------------------------------
	//--------------------------------------------
	public static ManagerBase GetManagerBase()
	{
		return sMe;
	}

	//--------------------------------------------
	public virtual void Quit()
	{
		Application.Quit();
	}

	//--------------------------------------------
	public bool IsFading()
	{
		return _fader.isActive();
	}
	
	//--------------------------------------------
	protected void MoveSheneByStr(string sheneName)
	{
		SheneFadeMove(sheneName);
	}
	//--------------------------------------------
	void SheneFadeMove(string name)
	{
		// Only the first call on this instance moves, since isMoving is never set back to false
		// here. The screen fades out and FadeMover loads the scene once the fade is done.
		if(isMoving == true)return;

		isMoving = true;
		// Fades from transparent black to opaque black over fadeSec seconds, the reverse of the
		// fade-in in Awake.
		_fader.fade(fadeSec, new Color(0.0f, 0.0f, 0.0f, 0.0f), new Color(0.0f, 0.0f, 0.0f, 1.0f));
		StartCoroutine(FadeMover(name));
	}
	
	//--------------------------------------------
	public void GameFeat_AddIconForIPhone()
	{
		// _gameFeat is only set in Start, so this and the other GameFeat_ wrappers are silently
		// skipped if called earlier.
		if(_gameFeat == null)return;

		_gameFeat.AddIconForIPhone();
	}
	//--------------------------------------------
	public void GameFeat_visibleIconAd()
	{
		if(_gameFeat == null)return;

		_gameFeat.visibleIconAd();
	}
	//--------------------------------------------
	public void GameFeat_invisibleIconAd()
	{
		if(_gameFeat == null)return;

		_gameFeat.invisibleIconAd();
	}
	//--------------------------------------------
	public void GameFeat_SetQuitPopup(bool val)
	{
		if(_gameFeat == null)return;

		_gameFeat._isQuitPopup = val;//true or false
	}

	//-----------------------------------------------
	public void GameFeat_loadGF()
	{
		if(_gameFeat == null)return;

		_gameFeat.loadGF();
	}

	//-----------------------------------------------
	public void GameFeat_Popup()
	{
		if(_gameFeat == null)return;

		_gameFeat.loadPoupGF();
	}

	//--------------------------------------------
	IEnumerator FadeMover(string name)
	{
		// Checks once per frame and loads only when the fader reports inactive, so the new scene
		// appears after the fade-out has finished.
		while(true){
			if(_fader.isActive() == false){
				Application.LoadLevel(name);
				break;
			}
			yield return 0;
		}
	}

	//--------------------------------------------
	protected virtual void Awake()
	{
		// Set in Awake so that other components can read language through GetManagerBase in their
		// Start.
		sMe = this;
		language = Application.systemLanguage;

		_fader = gameObject.AddComponent<FadeControl>();
		_fader.fade(fadeSec, new Color(0.0f, 0.0f, 0.0f, 1.0f), new Color(0.0f, 0.0f, 0.0f, 0.0f));
	}

	//--------------------------------------------
	protected virtual void Start()
	{
		_gameFeat = GameFeatManager.GetInstance();
	}

	//--------------------------------------------
	protected virtual void Update()
	{
		// _seqMan is never assigned in this class, so a subclass must set it before the first
		// Update.
		_seqMan.Update();
	}
}//Class
}
