using UnityEngine;

namespace SheneGame
{
	/// <summary>
	/// Currently empty; Manager only holds a reference to it.
	/// </summary>
	public class EventManager : MonoBehaviour
	{

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
	}

}
