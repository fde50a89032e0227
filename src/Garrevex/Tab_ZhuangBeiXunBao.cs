/*
 * Holds one row of a treasure-hunt table of 45 tab-separated integer columns. Columns 0–10 are
 * scalar settings, columns 11–27 supply 17 values for ItemIDList, and columns 28–44 supply 17
 * values for ItemNumList. Load always parses the Id. With DataProvider.IsDelayLoad set, it keeps
 * the raw row, and the first read of any other property calls Init to parse the row and release
 * it. Otherwise Load parses every column immediately and marks the row as parsed.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ZhuangBeiXunBao : IDataUnit
	{
		private int m_Id;
		/// <summary>
		/// 门派，0：男，1：女
		/// 
		/// </summary>
		private int m_MenPai;
		/// <summary>
		/// 掉率类型
		/// 
		/// </summary>
		private int m_DropLevel;
		/// <summary>
		/// 大宝箱概率
		/// 
		/// </summary>
		private int m_HighDropBox;
		/// <summary>
		/// 小宝箱概率
		/// 
		/// </summary>
		private int m_LowDropBox;
		/// <summary>
		/// 小宝箱倒计时时间(单位:s)
		/// 
		/// </summary>
		private int m_LowTime;
		/// <summary>
		/// 大宝箱倒计时时间(单位:s)
		/// 
		/// </summary>
		private int m_HighTime;
		/// <summary>
		/// 小宝箱普通概率分子(万分比)
		/// 
		/// </summary>
		private int m_BaseRandom;
		/// <summary>
		/// 小宝箱插图概率分子
		/// 
		/// </summary>
		private int m_AddRandom;
		/// <summary>
		/// 打开所需物品
		/// 
		/// </summary>
		private int m_NeedItemId;
		/// <summary>
		/// 玩家等级/200*寻宝表.珍品灵玉+1=系数
		/// 
		/// </summary>
		private int m_TreasureAddMoney;
		/// <summary>
		/// 1橙装逻辑组，2橙装挂件逻辑组
		/// 
		/// </summary>
		private List<int> m_ItemIDList = new List<int>();
		/// <summary>
		/// 无全局掉落概率值、无随机概率值
		/// 
		/// </summary>
		private List<int> m_ItemNumList = new List<int>();
		
		/// <summary>
		/// Guards the one-time parse. Once it is true, getters return fields directly, and the list
		/// getters hand back the same list instances on every call.
		/// </summary>
		private bool mIsInit = false;

		/// <summary>
		/// Holds the raw row only in delayed mode until Init runs. If a getter runs before Load,
		/// splitting this empty string yields one element, and data[1] throws
		/// IndexOutOfRangeException.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Not guarded by the lazy check, because Load sets m_Id in both modes.
		/// </summary>
		public int Id
		{
			get{ return m_Id;}
			set{ m_Id = value;}
		}
		
		/// <summary>
		/// 门派，0：男，1：女
		/// 
		/// </summary>
		public int MenPai
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MenPai;
			}
			set{ m_MenPai = value;}
		}
		
		/// <summary>
		/// 掉率类型
		/// 
		/// </summary>
		public int DropLevel
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_DropLevel;
			}
			set{ m_DropLevel = value;}
		}
		
		/// <summary>
		/// 大宝箱概率
		/// 
		/// </summary>
		public int HighDropBox
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_HighDropBox;
			}
			set{ m_HighDropBox = value;}
		}
		
		/// <summary>
		/// 小宝箱概率
		/// 
		/// </summary>
		public int LowDropBox
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_LowDropBox;
			}
			set{ m_LowDropBox = value;}
		}
		
		/// <summary>
		/// 小宝箱倒计时时间(单位:s)
		/// 
		/// </summary>
		public int LowTime
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_LowTime;
			}
			set{ m_LowTime = value;}
		}
		
		/// <summary>
		/// 大宝箱倒计时时间(单位:s)
		/// 
		/// </summary>
		public int HighTime
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_HighTime;
			}
			set{ m_HighTime = value;}
		}
		
		/// <summary>
		/// 小宝箱普通概率分子(万分比)
		/// 
		/// </summary>
		public int BaseRandom
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_BaseRandom;
			}
			set{ m_BaseRandom = value;}
		}
		
		/// <summary>
		/// 小宝箱插图概率分子
		/// 
		/// </summary>
		public int AddRandom
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_AddRandom;
			}
			set{ m_AddRandom = value;}
		}
		
		/// <summary>
		/// 打开所需物品
		/// 
		/// </summary>
		public int NeedItemId
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_NeedItemId;
			}
			set{ m_NeedItemId = value;}
		}
		
		/// <summary>
		/// 玩家等级/200*寻宝表.珍品灵玉+1=系数
		/// 
		/// </summary>
		public int TreasureAddMoney
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_TreasureAddMoney;
			}
			set{ m_TreasureAddMoney = value;}
		}
		
		/// <summary>
		/// 1橙装逻辑组，2橙装挂件逻辑组
		/// 
		/// </summary>
		public List<int> ItemIDList
		{
			// Returns the list itself, so a caller that adds or removes entries changes what every
			// later reader of this row sees.
			get
			{
				if (!mIsInit)
   					Init();
				return m_ItemIDList;
			}
			set{ m_ItemIDList = value;}
		}
		
		/// <summary>
		/// 无全局掉落概率值、无随机概率值
		/// 
		/// </summary>
		public List<int> ItemNumList
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_ItemNumList;
			}
			set{ m_ItemNumList = value;}
		}
		

		public void Load(string dataRow)
		{
			// Only the Id is parsed here; the other 44 columns stay as text until a getter calls
			// Init.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				
				string val = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = Int32.Parse(val);
				return;
			}
			
			// The row needs at least 45 columns. A shorter one throws IndexOutOfRangeException
			// partway, with some fields and list entries already set and mIsInit still false.
			string[] data = dataRow.Split('\t');
			m_Id = Int32.Parse(data[0]);
			m_MenPai = Int32.Parse(data[1]);
			m_DropLevel = Int32.Parse(data[2]);
			m_HighDropBox = Int32.Parse(data[3]);
			m_LowDropBox = Int32.Parse(data[4]);
			m_LowTime = Int32.Parse(data[5]);
			m_HighTime = Int32.Parse(data[6]);
			m_BaseRandom = Int32.Parse(data[7]);
			m_AddRandom = Int32.Parse(data[8]);
			m_NeedItemId = Int32.Parse(data[9]);
			m_TreasureAddMoney = Int32.Parse(data[10]);
			// Columns 11–27 go into ItemIDList in order, so ItemIDList[i] comes from column 11 +
			// i; for example, ItemIDList[16] is column 27.
			m_ItemIDList.Add(Int32.Parse(data[11]));
			m_ItemIDList.Add(Int32.Parse(data[12]));
			m_ItemIDList.Add(Int32.Parse(data[13]));
			m_ItemIDList.Add(Int32.Parse(data[14]));
			m_ItemIDList.Add(Int32.Parse(data[15]));
			m_ItemIDList.Add(Int32.Parse(data[16]));
			m_ItemIDList.Add(Int32.Parse(data[17]));
			m_ItemIDList.Add(Int32.Parse(data[18]));
			m_ItemIDList.Add(Int32.Parse(data[19]));
			m_ItemIDList.Add(Int32.Parse(data[20]));
			m_ItemIDList.Add(Int32.Parse(data[21]));
			m_ItemIDList.Add(Int32.Parse(data[22]));
			m_ItemIDList.Add(Int32.Parse(data[23]));
			m_ItemIDList.Add(Int32.Parse(data[24]));
			m_ItemIDList.Add(Int32.Parse(data[25]));
			m_ItemIDList.Add(Int32.Parse(data[26]));
			m_ItemIDList.Add(Int32.Parse(data[27]));
			// Columns 28–44 go into ItemNumList, so ItemNumList[i] comes from column 28 + i. Both
			// lists end with 17 entries and line up index for index.
			m_ItemNumList.Add(Int32.Parse(data[28]));
			m_ItemNumList.Add(Int32.Parse(data[29]));
			m_ItemNumList.Add(Int32.Parse(data[30]));
			m_ItemNumList.Add(Int32.Parse(data[31]));
			m_ItemNumList.Add(Int32.Parse(data[32]));
			m_ItemNumList.Add(Int32.Parse(data[33]));
			m_ItemNumList.Add(Int32.Parse(data[34]));
			m_ItemNumList.Add(Int32.Parse(data[35]));
			m_ItemNumList.Add(Int32.Parse(data[36]));
			m_ItemNumList.Add(Int32.Parse(data[37]));
			m_ItemNumList.Add(Int32.Parse(data[38]));
			m_ItemNumList.Add(Int32.Parse(data[39]));
			m_ItemNumList.Add(Int32.Parse(data[40]));
			m_ItemNumList.Add(Int32.Parse(data[41]));
			m_ItemNumList.Add(Int32.Parse(data[42]));
			m_ItemNumList.Add(Int32.Parse(data[43]));
			m_ItemNumList.Add(Int32.Parse(data[44]));
			// Marks the row as fully parsed, so the getters never call Init for rows loaded
			// eagerly.
			mIsInit=true;
		}

		public int GetId( )
		{
			return Id;
		}
		
		/// <summary>
		/// Parses columns 1–44 from the stored row exactly as the eager path of Load does, so any
		/// change to the column layout has to be made in both methods.
		/// </summary>
		private void Init()
		{
			//data[0] -- Id;
			string[] data = dataRow.Split('\t');
			m_MenPai = Int32.Parse(data[1]);
			m_DropLevel = Int32.Parse(data[2]);
			m_HighDropBox = Int32.Parse(data[3]);
			m_LowDropBox = Int32.Parse(data[4]);
			m_LowTime = Int32.Parse(data[5]);
			m_HighTime = Int32.Parse(data[6]);
			m_BaseRandom = Int32.Parse(data[7]);
			m_AddRandom = Int32.Parse(data[8]);
			m_NeedItemId = Int32.Parse(data[9]);
			m_TreasureAddMoney = Int32.Parse(data[10]);
			// The lists are still empty here, because the delayed Load adds nothing and Init runs
			// only while mIsInit is false; each list therefore again ends with 17 entries.
			m_ItemIDList.Add(Int32.Parse(data[11]));
			m_ItemIDList.Add(Int32.Parse(data[12]));
			m_ItemIDList.Add(Int32.Parse(data[13]));
			m_ItemIDList.Add(Int32.Parse(data[14]));
			m_ItemIDList.Add(Int32.Parse(data[15]));
			m_ItemIDList.Add(Int32.Parse(data[16]));
			m_ItemIDList.Add(Int32.Parse(data[17]));
			m_ItemIDList.Add(Int32.Parse(data[18]));
			m_ItemIDList.Add(Int32.Parse(data[19]));
			m_ItemIDList.Add(Int32.Parse(data[20]));
			m_ItemIDList.Add(Int32.Parse(data[21]));
			m_ItemIDList.Add(Int32.Parse(data[22]));
			m_ItemIDList.Add(Int32.Parse(data[23]));
			m_ItemIDList.Add(Int32.Parse(data[24]));
			m_ItemIDList.Add(Int32.Parse(data[25]));
			m_ItemIDList.Add(Int32.Parse(data[26]));
			m_ItemIDList.Add(Int32.Parse(data[27]));
			m_ItemNumList.Add(Int32.Parse(data[28]));
			m_ItemNumList.Add(Int32.Parse(data[29]));
			m_ItemNumList.Add(Int32.Parse(data[30]));
			m_ItemNumList.Add(Int32.Parse(data[31]));
			m_ItemNumList.Add(Int32.Parse(data[32]));
			m_ItemNumList.Add(Int32.Parse(data[33]));
			m_ItemNumList.Add(Int32.Parse(data[34]));
			m_ItemNumList.Add(Int32.Parse(data[35]));
			m_ItemNumList.Add(Int32.Parse(data[36]));
			m_ItemNumList.Add(Int32.Parse(data[37]));
			m_ItemNumList.Add(Int32.Parse(data[38]));
			m_ItemNumList.Add(Int32.Parse(data[39]));
			m_ItemNumList.Add(Int32.Parse(data[40]));
			m_ItemNumList.Add(Int32.Parse(data[41]));
			m_ItemNumList.Add(Int32.Parse(data[42]));
			m_ItemNumList.Add(Int32.Parse(data[43]));
			m_ItemNumList.Add(Int32.Parse(data[44]));
			mIsInit=true;
			// Clearing after mIsInit is set releases the stored row, and the flag keeps this empty
			// string from being split again.
			dataRow = string.Empty;
		}
	}
	
	
	
	
	/// <summary>
	/// Empty subclass that specialises DataInstance for Tab_ZhuangBeiXunBao rows.
	/// </summary>
	public class Tab_ZhuangBeiXunBaoProvider : DataInstance<Tab_ZhuangBeiXunBao>
	{
	}
}
