/*
 * A button that, after the base click handling, opens _jpUrl when the manager's language is
 * Japanese and _defaultUrl otherwise.
 */
using UnityEngine;

using Library;

namespace Library{
public class UrlLinkerForLangage : ButtonManager {

	[SerializeField]string _defaultUrl;
	[SerializeField]string _jpUrl;

	//--------------------------------------------
	protected override void OnMouseDown()
	{
		base.OnMouseDown();

		SystemLanguage lang = ManagerBase.GetManagerBase().language;

		string link = _defaultUrl;

		switch(lang)
		{
		case SystemLanguage.Japanese:
			link = _jpUrl;
			break;
		}

		Application.OpenURL(link);
	}

}//Class
}
