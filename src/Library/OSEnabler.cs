/*
 * Deactivates its GameObject unless _isDebug is set or the running platform is in _usePlatforms.
 * It checks on Awake and again on every enable.
 */
using UnityEngine;

namespace Library{
public class OSEnabler : MonoBehaviour {

	[SerializeField]RuntimePlatform[] _usePlatforms;
	[SerializeField]bool _isDebug = false;

	//--------------------------------------
	bool haveNowOS()
	{
		// With _isDebug off, an empty _usePlatforms list disables the object on every platform.
		if(_isDebug) return true;

		foreach(var os in _usePlatforms)
		{
			if(os == Application.platform){
				return true;
			}
		}

		return false;
	}

	//--------------------------------------
	void Awake()
	{
		if(!haveNowOS()){
			this.gameObject.SetActive(false);
		}
	}

	//--------------------------------------
	void OnEnable()
	{
		if(!haveNowOS()){
			this.gameObject.SetActive(false);
		}
	}
}//Class
}
