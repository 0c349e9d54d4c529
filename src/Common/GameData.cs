using UnityEngine;
using System.Xml.Serialization;

namespace Common
{
	/// <summary>
	/// クリアとかメダルとか
	/// </summary>
	public class GameData
	{
		/// <summary>
		/// 全体のクリア状況
		/// bool[3 * 8]
		/// area * 8 + stage
		/// </summary>	
		public bool[] clearList;

		/// <summary>
		/// Same layout as clearList, index area * 8 + stage.
		/// </summary>
		public bool[] medalList;

		/// <summary>
		/// Calls Reset so a new instance always holds two 24-entry arrays.
		/// </summary>
		public GameData()
		{
			Reset();
		}
		
		/// <summary>
		/// ゲームクリアを記録する
		/// </summary>
		public void Clear(int area, int stage)
		{
			int no = GetNo(area, stage);
			clearList[no] = true;
		}

		/// <summary>
		/// setup
		/// </summary>
		public void Reset()
		{
			int arraySize = MyConsts.MAX_AREA_NUM * MyConsts.MAX_STAGE_NUM;
			clearList = new bool[arraySize];
			medalList = new bool[arraySize];
			
			for (int i = 0; i < arraySize; i++)
			{
				clearList[i] = false;
				medalList[i] = false;
			}
		}

		/// <summary>
		/// クリア状況をboolで返す
		/// </summary>
		public bool IsClear(int area, int stage)
		{
			int no = GetNo(area, stage);
			return clearList[no];
		}

		/// <summary>
		/// Medal転生状況をboolで返す
		/// </summary>
		public bool HaveMedal(int area, int stage)
		{
			int no = GetNo(area, stage);
			return medalList[no];
		}

		/// <summary>
		/// ステージのクリア状況を確認する
		/// </summary>
		public void Log() 
		{	
			for (int i = 0; i < MyConsts.MAX_AREA_NUM; i++)
			{
				for (int j = 0; j < MyConsts.MAX_STAGE_NUM; j++)
				{
					bool result = IsClear(i, j);
				}
			}
		}

		/// <summary>
		/// クリアの総数を求める
		/// </summary>
		public int GetClearNums()
		{
			return Library.Extentions.GetNums(clearList, true);
		}

		/// <summary>
		/// メダルの総数を求める
		/// </summary>
		public int GetMedalNums()
		{
			return Library.Extentions.GetNums(medalList, true);
		}

		/// <summary>
		/// クリア率を求める＝(クリア数 + メダル数) * 100 / (8ステージ * 3エリア * 2)
		/// </summary>
		public int GetClearPercentage()
		{
			// エリア数 * ステージ数 = 24 x 2 = 48

			int m = GetMedalNums();
			int c = GetClearNums();
			int maxNum = MyConsts.MAX_AREA_NUM * MyConsts.MAX_STAGE_NUM;

			// Example: 10 clears and 6 medals give (16 * 100) / 48 = 33. Integer division rounds
			// down, so 100 needs every clear and every medal.
			return ((m + c) * 100) / (maxNum * 2);
		}

		/// <summary>
		/// Medal転生を記録する
		/// </summary>
		public void MedalGet(int area, int stage)
		{
			int no = GetNo(area, stage);
			medalList[no] = true;
		}

		/// <summary>
		/// There is no bounds check. Area 0..2 and stage 0..7 map to 0..23, and other values throw.
		/// Example: area 1, stage 3 gives 11.
		/// </summary>
		int GetNo(int area, int stage)
		{
			return area * MyConsts.MAX_STAGE_NUM + stage;
		}
	}
}
