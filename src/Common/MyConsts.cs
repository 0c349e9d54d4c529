/*
 * Shared constants for file names and folders of saved data, the object names used to find the
 * managers, and the 3 areas of 8 stages each that give GameData's arrays their 24 entries.
 */
using UnityEngine;

namespace Common
{
	// 暇つぶしゲーム共通の設定クラス	
	public static class MyConsts
	{
		//リーダーボードのID
		public const string LEADER_BOARD_ID = ""; 

		//公式ゲーム紹介ページのID
		public const string GAME_FEAT_ID = ""; 

		public const string ENCRIPT_KEY = "ENCRYPT_KEY_0016";
		public const string ENCRIPT_IV = "ENC_IV_8";
		public const string SAVE_FILE_NAME = "mgm.chk";	
		public const string CONFIG_FILE_NAME = "config.chk";

		/// <summary>
		/// Set when the class is first used, so it takes the platform folder Unity reports at run
		/// time.
		/// </summary>
		public static readonly string USER_DATA_PATH = Application.persistentDataPath;
		public static readonly string USER_CACHE_PATH = Application.temporaryCachePath;

		//shareした時の画像ファイル名
		public const string TWEET_IMAGE_NAME = "result.png";

		public const string MANAGER_NAME = "_Manager";
		
		/// <summary>
		/// グローバルゲームオブジェクト名
		/// </summary>
		public const string GLOBAL_GAMEOBJECT_NAME = "_GlobalManager";


		/// <summary>
		/// ステージエリア数
		/// </summary>
		public const int MAX_AREA_NUM = 3;

		/// <summary>
		/// エリア中のステージ数
		/// </summary>
		public const int MAX_STAGE_NUM = 8;

	}//class
}//namespace
