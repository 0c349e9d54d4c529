using UnityEngine;

namespace Library{
/// <summary>
/// An object that cries as it dies; the cry plays on after the object is gone.
/// </summary>
public class DeathCry : MonoBehaviour {

	[SerializeField]AudioClip _cry;

	//--------------------------------------------
	protected virtual void Start()
	{
	}

	//--------------------------------------------
	public void Die()
	{
		if(_cry != null) AudioSource.PlayClipAtPoint(_cry, transform.position);
		Destroy(gameObject);
	}
}//Class
}
