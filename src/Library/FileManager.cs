using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Library{
/// <summary>
/// Writes and reads objects as XML files encrypted with TripleDES (a 16-byte key and an 8-byte IV).
/// </summary>
public static class FileManager {

	//--------------------------------------------
	public static void SaveToXml<T>(T obj, string path, string key, string iv)
	{
		string dir = Path.GetDirectoryName(path);
		if(!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

		using(var des = CreateDes(key, iv))
		using(var file = new FileStream(path, FileMode.Create, FileAccess.Write))
		using(var crypto = new CryptoStream(file, des.CreateEncryptor(), CryptoStreamMode.Write))
		{
			new XmlSerializer(typeof(T)).Serialize(crypto, obj);
		}
	}

	//--------------------------------------------
	/// <summary>
	/// Returns null when there is no file; a file that can't be decrypted or parsed throws.
	/// </summary>
	public static T LoadFromXml<T>(string path, string key, string iv) where T : class
	{
		if(!File.Exists(path)) return null;

		using(var des = CreateDes(key, iv))
		using(var file = new FileStream(path, FileMode.Open, FileAccess.Read))
		using(var crypto = new CryptoStream(file, des.CreateDecryptor(), CryptoStreamMode.Read))
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(crypto);
		}
	}

	//--------------------------------------------
	public static void DeleteFile(string path)
	{
		File.Delete(path);
	}

	//--------------------------------------------
	static TripleDES CreateDes(string key, string iv)
	{
		var des = TripleDES.Create();
		des.Key = Encoding.UTF8.GetBytes(key);
		des.IV = Encoding.UTF8.GetBytes(iv);
		return des;
	}
}//Class
}
