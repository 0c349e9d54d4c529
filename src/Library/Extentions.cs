using UnityEngine;

namespace Library{
/// <summary>
/// Helpers shared by the scripts: 2D positions, soft activation and sprite sizes.
/// </summary>
public static class Extentions {

	//--------------------------------------------
	public static int GetNums(bool[] list, bool val)
	{
		int n = 0;
		foreach(bool b in list)
		{
			if(b == val) n++;
		}
		return n;
	}

	//--------------------------------------------
	public static Vector2 Get2D(this Transform tf)
	{
		return new Vector2(tf.position.x, tf.position.y);
	}

	//--------------------------------------------
	public static void Set2D(this Transform tf, float x, float y)
	{
		tf.position = new Vector3(x, y, tf.position.z);
	}

	//--------------------------------------------
	public static void Set2D(this Transform tf, Vector2 pos)
	{
		tf.Set2D(pos.x, pos.y);
	}

	//--------------------------------------------
	public static void Add2D(this Transform tf, Vector2 add)
	{
		tf.Set2D(tf.position.x + add.x, tf.position.y + add.y);
	}

	//--------------------------------------------
	public static void AddPosZ(this Transform tf, float z)
	{
		Vector3 pos = tf.position;
		pos.z += z;
		tf.position = pos;
	}

	//--------------------------------------------
	/// <summary>
	/// Shows or hides the object and its children by their renderers and colliders; the object
	/// itself stays active, so its scripts keep running.
	/// </summary>
	public static void SetActiveSoft(this GameObject obj, bool val)
	{
		obj.SetRenderEnabled(val);
		foreach(var c in obj.GetComponentsInChildren<Collider>()) c.enabled = val;
		foreach(var c in obj.GetComponentsInChildren<Collider2D>()) c.enabled = val;
	}

	//--------------------------------------------
	public static void SetRenderEnabled(this GameObject obj, bool val)
	{
		foreach(var r in obj.GetComponentsInChildren<Renderer>()) r.enabled = val;
	}

	//--------------------------------------------
	public static float GetWidth(this SpriteRenderer rend)
	{
		return rend.bounds.size.x;
	}

	//--------------------------------------------
	public static float GetHeight(this SpriteRenderer rend)
	{
		return rend.bounds.size.y;
	}
}//Class
}
