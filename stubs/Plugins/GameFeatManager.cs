// Stand-in for the GameFeat ad SDK's manager: each call is logged and remembered; no ads are shown.
using UnityEngine;

public class GameFeatManager {
	static GameFeatManager _instance;

	public static GameFeatManager GetInstance() {
		if (_instance == null) _instance = new GameFeatManager();
		return _instance;
	}

	public bool _isQuitPopup;
	public bool iconAdVisible { get; private set; }
	/// <summary>Name of the last method called.</summary>
	public string lastCall { get; private set; }

	public void AddIconForIPhone() { Called("AddIconForIPhone"); }
	public void visibleIconAd() { iconAdVisible = true; Called("visibleIconAd"); }
	public void invisibleIconAd() { iconAdVisible = false; Called("invisibleIconAd"); }
	public void loadGF() { Called("loadGF"); }
	public void loadPoupGF() { Called("loadPoupGF"); }

	void Called(string method) {
		lastCall = method;
		Debug.Log("GameFeat: " + method);
	}
}
