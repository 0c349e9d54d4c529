/*
 * Shows the japanese string on this object's TextMesh when the manager's language is Japanese and
 * the english string for any other language. A TextMesh is added if the object lacks one.
 */
using UnityEngine;

using Library;

namespace Library{
public class TextMeshMulti : MonoBehaviour {

	public string english;
	public string japanese;
	
	TextMesh _textMesh = null;

	//--------------------------------------------
 	void Start () {
		_textMesh = GetComponent<TextMesh>();

		if(_textMesh == null) _textMesh = gameObject.AddComponent<TextMesh>();

		SetText();
	}

	//------------------------------- more Method -------------------------------
	public void SetText()
	{
		// Needs a ManagerBase whose Awake has run; SetText can be called again to refresh after
		// the language changes.
		SystemLanguage lang = ManagerBase.GetManagerBase().language;

		switch(lang)
		{
		case SystemLanguage.Japanese:
			_textMesh.text = japanese;
			break;

		default:
			_textMesh.text = english;
			break;
		}
	}

}//Class
}
