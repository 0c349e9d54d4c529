/*
 * A button that, after the base click handling, opens _iosUrl on iPhone, _androidUrl on Android
 * and _defaultUrl on any other platform, including the editor.
 */
using UnityEngine;

using Library;

namespace Library{
public class UrlLinkerForOS : ButtonManager {

	[SerializeField]string _defaultUrl;
	[SerializeField]string _iosUrl;
	[SerializeField]string _androidUrl;



	//--------------------------------------------
	protected override void OnMouseDown()
	{
		base.OnMouseDown();

		string url = _defaultUrl;

		switch(Application.platform)
		{
		case RuntimePlatform.IPhonePlayer:
			url = _iosUrl;
			break;
		case RuntimePlatform.Android:
			url = _androidUrl;
			break;
		}

		Application.OpenURL(url);
	}
}//Class
}
