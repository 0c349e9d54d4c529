/*
 * On Start, makes exactly one of two attached objects active: the Japanese one when the language
 * is Japanese, the default one otherwise.
 */
using UnityEngine;

using Library;

namespace _hoge{
public class LangImageChanger : MonoBehaviour {

	//cache
	ManagerBase _man = null;

	//Serialize
	[SerializeField]GameObject _Object_Default = null;//attach
	[SerializeField]GameObject _Object_Japanese = null;//attach

	//local
	SystemLanguage _lang = SystemLanguage.Unknown;

	//------------------------------- Mono Method -------------------------------
	//--------------------------------------------
 	void Start () {
		_man = ManagerBase.GetManagerBase();
		// The system language serves as a fallback, so this works in scenes without a ManagerBase.
		_lang = Application.systemLanguage;

		if(_man != null)
		{
			_lang = _man.language;
		}

		// Both are hidden first, so only the chosen object ends up active.
		_Object_Default.SetActive(false);
		_Object_Japanese.SetActive(false);

		GameObject obj = _Object_Default;

		if(_lang == SystemLanguage.Japanese)
		{
			obj = _Object_Japanese;
		}

		obj.SetActive(true);
	}
	
	//--------------------------------------------
	void Update () {
	}
}//Class
}
