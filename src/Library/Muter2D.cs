using UnityEngine;

namespace Library{
/// <summary>
/// Sound on or off: sets the listener volume and shows the matching sprite.
/// </summary>
public class Muter2D : MonoBehaviour {

	[SerializeField]Sprite _onSprite;
	[SerializeField]Sprite _offSprite;

	public bool soundEnabled { get; private set; }

	//--------------------------------------------
	public void SetEnable(bool val)
	{
		soundEnabled = val;
		AudioListener.volume = val ? 1.0f : 0.0f;
		GetComponent<SpriteRenderer>().sprite = val ? _onSprite : _offSprite;
	}

	//--------------------------------------------
	public void SwichEnable()
	{
		SetEnable(!soundEnabled);
	}
}//Class
}
