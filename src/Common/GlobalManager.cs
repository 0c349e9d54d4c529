/*
 * Holds the one shared copy of game progress and user settings. Both are loaded from XML files,
 * read and written through FileManager with a key and IV, when the singleton is built. Progress
 * queries and updates pass through to GameData. Settings changes go through ConfigData and are
 * saved at once. Clear and MedalGet change only memory until SaveGameFile is called.
 */
using UnityEngine;
using Library;
using System.IO;
using System.Security.Cryptography;

namespace Common {
	public class GlobalManager : Singleton<GlobalManager>
	{

		#region GlobalManagerImpl


		GameData _gameData;
		// ゲームデータ共通クラス	

		ConfigData _configData;
		// ユーザー設定クラス	


		private static readonly string GAME_FILE_FULL_PATH = MyConsts.USER_DATA_PATH + "/" + MyConsts.SAVE_FILE_NAME;
		/// <summary>
		/// Both paths are fixed once from the persistent data folder, so the save and config files
		/// always sit side by side there.
		/// </summary>
		private static readonly string CONFIG_FILE_FULL_PATH = MyConsts.USER_DATA_PATH + "/" + MyConsts.CONFIG_FILE_NAME;
		// セーブファイルのフルパス

		public LocalData localData { get; private set; }
		// ローカルなデータ


		public static GameObject GetGlobalGameObject()
		{
			// Returns null when no object with that name is in the loaded scenes, which
			// MyManager.Start checks for.
			return GameObject.Find(MyConsts.GLOBAL_GAMEOBJECT_NAME);
		}


		public void SetMute(bool val)
		{
			_configData.SetSoundEnable(val);
			// The new setting is written to disk at once, so a mute toggle lasts across restarts
			// without a separate save call.
			SaveConfigFile();
		}

		public bool IsSoundEnable()
		{
			return _configData.isSoundEnable;
		}

		//セーブ関連

		/// <summary>
		/// ゲームのデータをセーブする
		/// </summary>
		public void SaveGameFile()
		{
			FileManager.SaveToXml<GameData>(_gameData, GAME_FILE_FULL_PATH, MyConsts.ENCRIPT_KEY, MyConsts.ENCRIPT_IV);
		}

		/// <summary>
		/// ゲームのオプションデータをセーブする
		/// </summary>
		public void SaveConfigFile()
		{
			FileManager.SaveToXml<ConfigData>(_configData, CONFIG_FILE_FULL_PATH, MyConsts.ENCRIPT_KEY, MyConsts.ENCRIPT_IV);
		}

		/// <summary>
		/// ゲームデータ削除　※主にデバッグ用途
		/// </summary>
		public void DeleteGameFile()
		{
			DeleteFile(GAME_FILE_FULL_PATH);
		}


		/// <summary>
		/// 設定データ削除　※主にデバッグ用途
		/// </summary>
		public void DeleteConfigFile()
		{
			DeleteFile(CONFIG_FILE_FULL_PATH);
		}

		/// <summary>
		/// メダル獲得
		/// </summary>
		public void MedalGet(int area, int stage)
		{
			_gameData.MedalGet(area, stage);
		}


		/// <summary>
		/// ゲームをクリアした情報を記録する
		/// </summary>
		public void Clear(int area, int stage)
		{
			_gameData.Clear(area, stage);
		}

		/// <summary>
		/// area の clear数 を返す
		/// </summary>
		public int GetClearStageNum(int area)
		{
			int num = 0;

			for (int stage = 0; stage < MyConsts.MAX_STAGE_NUM; stage++)
			{

				// Counts stages 0 to MAX_STAGE_NUM - 1 of one area; with stages 0, 3 and 7 cleared
				// this returns 3.
				if (IsClear(area, stage)) 
				{
					num++;
				}
			}

			return num;
		}

		/// <summary>
		/// クリアしているか
		/// </summary>
		/// <returns> クリア=true </returns>
		public bool IsClear(int area, int stage)
		{
			return _gameData.IsClear(area, stage);
		}

		/// <summary>
		/// メダルを獲得しているか
		/// </summary>
		/// <returns>true：獲得 false：非獲得</returns>
		public bool HaveMedal(int area, int stage)
		{
			return _gameData.HaveMedal(area, stage);
		}

		/// <summary>
		/// 獲得しているメダルの数を返す
		/// </summary>
		/// <returns> メダルの数int </returns>
		public int GetMedalNum()
		{
			return _gameData.GetMedalNums();
		}

		/// <summary>
		/// クリア率を返す
		/// </summary>
		public int GetClearPercentage()
		{
			return _gameData.GetClearPercentage();
		}

		/// <summary>
		/// 保存データのうち、与えられたパスにファイルが存在したら削除する
		/// </summary>
		/// <param name="path"> パス </param>
		private void DeleteFile(string path)
		{
			if (File.Exists(path))
			{
				FileManager.DeleteFile(path);
			}
		}

		/// <summary>
		/// セーブデータをファイルからロードする
		/// </summary>
		private void LoadSaveFile()
		{
			try
			{
				_gameData = FileManager.LoadFromXml<GameData>(GAME_FILE_FULL_PATH, MyConsts.ENCRIPT_KEY, MyConsts.ENCRIPT_IV);
				// A null load gets fresh all-false data, saved straight away so a file exists for
				// the next start.
				if (_gameData == null)
				{
					_gameData = new GameData();
					_gameData.Reset();
					SaveGameFile();
				}
			}
			catch
			{
				// Any load failure throws away the unreadable file and starts fresh, so startup
				// goes on with empty progress.
				DeleteFile(GAME_FILE_FULL_PATH);
				_gameData = new GameData();
				_gameData.Reset();
				SaveGameFile();
			}
		}

		/// <summary>
		/// コンフィグデータをファイルからロードする
		/// </summary>
		private void LoadConfigFile()
		{
			try
			{
				_configData = FileManager.LoadFromXml<ConfigData>(CONFIG_FILE_FULL_PATH, MyConsts.ENCRIPT_KEY, MyConsts.ENCRIPT_IV);
				if (_configData == null)
				{
					_configData = new ConfigData();
					_configData.Reset();
					SaveConfigFile();
				}
			}
			catch
			{
				DeleteFile(CONFIG_FILE_FULL_PATH);
				_configData = new ConfigData();
				SaveConfigFile();
			}
		}

		/// <summary>
		/// ファイル読み込みの総まとめ
		/// </summary>
		private void LoadFile()
		{
			LoadSaveFile();
			LoadConfigFile();
		}
		#endregion GlobalManagerImpl

		/// <summary>
		/// Loading runs in the constructor, so the first GetInstance call reads both files before
		/// anything can query progress or sound.
		/// </summary>
		public GlobalManager () {
			
			//ファイルロード
			LoadFile();
			localData = new LocalData();
		}
	}
}
