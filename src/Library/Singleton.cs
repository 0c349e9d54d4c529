namespace Library{
/// <summary>
/// Holds one instance of T, made on the first GetInstance.
/// </summary>
public class Singleton<T> where T : class, new() {

	private static T sInstance = null;

	//--------------------------------------------
	public static T GetInstance()
	{
		if(sInstance == null) sInstance = new T();
		return sInstance;
	}
}//Class
}
