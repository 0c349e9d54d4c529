/*
 * Blends a colour over time: fade sets both ends and the duration and restarts the clock, and each
 * Update adds Time.deltaTime and mixes every channel, alpha too, linearly until the end, when
 * isActive turns false.
 */
using UnityEngine;

namespace Library{
/// <summary>
/// Moves a screen colour from one value to another over a time, frame by frame.
/// </summary>
public class FadeControl : MonoBehaviour {

	public Color color { get; private set; }

	private Color _from;
	private Color _to;
	private float _sec = 0.0f;
	private float _time = 0.0f;
	private bool _isActive = false;

	//--------------------------------------------
	public void fade(float sec, Color from, Color to)
	{
		_sec = sec;
		_from = from;
		_to = to;
		_time = 0.0f;
		color = from;
		_isActive = true;
	}

	//--------------------------------------------
	public bool isActive()
	{
		return _isActive;
	}

	//--------------------------------------------
	void Update()
	{
		if(!_isActive) return;

		_time += Time.deltaTime;
		// A duration of 0 or less jumps to the end at once; sec 2 after 0.5 s gives t 0.25.
		float t = (_sec <= 0.0f) ? 1.0f : System.Math.Min(_time / _sec, 1.0f);
		color = new Color(
			_from.r + (_to.r - _from.r) * t,
			_from.g + (_to.g - _from.g) * t,
			_from.b + (_to.b - _from.b) * t,
			_from.a + (_to.a - _from.a) * t);

		if(t >= 1.0f) _isActive = false;
	}
}//Class
}
