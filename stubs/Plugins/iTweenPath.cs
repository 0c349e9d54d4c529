// Stand-in for iTween's path editor component: named lists of points that iTween paths are read from.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	public string pathName;
	public List<Vector3> nodes;

	/// <summary>Every enabled path by name (a later one of the same name replaces the earlier).</summary>
	public static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	/// <summary>A copy of the nodes of the named path, or null (logged) when there is none.</summary>
	public static Vector3[] GetPath(string name) {
		iTweenPath path;
		if (name != null && paths.TryGetValue(name, out path) && path != null) return path.nodes.ToArray();
		Debug.Log("iTweenPath: no path named " + name);
		return null;
	}

	void OnEnable() {
		paths[pathName ?? ""] = this;
	}
}
