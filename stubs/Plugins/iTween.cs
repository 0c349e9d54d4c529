// Stand-in for the iTween tweening plug-in: only MoveTo (linear, along a path or in x) and Stop, as the game calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tween moving its object each Update at a constant speed from where it was through each point.
/// </summary>
public class iTween : MonoBehaviour {
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear }

	static readonly List<iTween> _tweens = new List<iTween>();

	Vector3[] _points;		// the route: where the object was, then each point
	bool _xOnly;			// only the x of the position is moved
	float _length;			// of the route
	float _speed;			// units per second
	string _oncomplete;
	LoopType _loopType;
	float _travelled;		// distance along the route from its start (pingPong: from the end it left)
	bool _backward;
	bool _done;

	/// <summary>
	/// Keys: "path" (Vector3[]) or "x" (float), "speed" (units/s) or "time" (s, 1 when neither),
	/// "easeType" (linear only), "oncomplete" (method sent to the object at the end of each run),
	/// "loopType" (none, loop, pingPong).
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args) {
		foreach (iTween old in target.GetComponents<iTween>()) old.Finish();

		Vector3 from = target.transform.position;
		var points = new List<Vector3> { from };
		bool xOnly = false;
		if (args.ContainsKey("path")) {
			points.AddRange((IEnumerable<Vector3>)args["path"]);
		} else if (args.ContainsKey("x")) {
			points.Add(new Vector3(Convert.ToSingle(args["x"]), from.y, from.z));
			xOnly = true;
		}

		float length = 0;
		for (int i = 1; i < points.Count; i++) length += Vector3.Distance(points[i - 1], points[i]);
		float speed;
		if (args.ContainsKey("speed")) speed = Convert.ToSingle(args["speed"]);
		else speed = length / (args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f);

		LoopType loopType = LoopType.none;
		if (args["loopType"] is LoopType l) loopType = l;
		else if (args["loopType"] is string s) loopType = (LoopType)Enum.Parse(typeof(LoopType), s, true);

		iTween tween = target.AddComponent<iTween>();
		tween._points = points.ToArray();
		tween._xOnly = xOnly;
		tween._length = length;
		tween._speed = speed;
		tween._oncomplete = args["oncomplete"] as string;
		tween._loopType = loopType;
		_tweens.Add(tween);
	}

	/// <summary>Ends every tween (their components are removed).</summary>
	public static void Stop() {
		foreach (iTween tween in _tweens.ToArray()) tween.Finish();
		_tweens.Clear();
	}

	void Finish() {
		_done = true;
		_tweens.Remove(this);
		if (this != null) Destroy(this);
	}

	// The point at a distance along the route.
	Vector3 At(float distance) {
		for (int i = 1; i < _points.Length; i++) {
			float part = Vector3.Distance(_points[i - 1], _points[i]);
			if (distance <= part && part > 0) return _points[i - 1] + (_points[i] - _points[i - 1]) * (distance / part);
			distance -= part;
		}
		return _points[_points.Length - 1];
	}

	void Place(Vector3 at) {
		if (!_xOnly) {
			transform.position = at;
			return;
		}
		Vector3 pos = transform.position;
		pos.x = at.x;
		transform.position = pos;
	}

	void Update() {
		if (_done || _points == null) return;
		_travelled += _speed * Time.deltaTime;
		bool end = _travelled >= _length - 1e-4f;
		if (end) _travelled = _length;
		Place(At(_backward ? _length - _travelled : _travelled));
		if (!end) return;

		_travelled = 0;
		if (_loopType == LoopType.none) Finish();
		else if (_loopType == LoopType.pingPong) _backward = !_backward;
		if (!string.IsNullOrEmpty(_oncomplete)) gameObject.SendMessage(_oncomplete);
	}
}
