using UnityEngine;

namespace Library{
/// <summary>
/// Shows one of its sprite frames on the SpriteRenderer of its object.
/// </summary>
public class AnimatorFrameControler : MonoBehaviour {

	[SerializeField]Sprite[] _frames;

	public int _nowFrame { get; private set; }

	private SpriteRenderer _spriteRenderer = null;

	//--------------------------------------------
	public SpriteRenderer GetSpriteRenderer()
	{
		if(_spriteRenderer == null) _spriteRenderer = GetComponent<SpriteRenderer>();
		return _spriteRenderer;
	}

	//--------------------------------------------
	public void SetFrame(int no)
	{
		_nowFrame = no;
		GetSpriteRenderer().sprite = _frames[no];
	}

	//--------------------------------------------
	public void NextFrame()
	{
		// After the last frame comes frame 0.
		SetFrame((_nowFrame + 1) % _frames.Length);
	}

	//--------------------------------------------
	void Awake()
	{
		if(_frames.Length > 0) SetFrame(0);
	}
}//Class
}
