/*
 * Holds one tab-separated row of treasure display data, including sixteen paired item ID and count
 * entries. Load reads DataProvider.IsDelayLoad. In delayed mode it keeps the row and parses only
 * column 0; otherwise it parses all 42 columns. In delayed mode, the first read of any property
 * except Id runs Init, which parses columns 1 to 41, sets mIsInit and empties the stored row. The
 * two lists are created with the object and filled by appending, so their contents depend on how
 * many times a parse has run on the instance.
 */
using System;
using System.Collections.Generic;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_TreasureShow : IDataUnit
	{
		///<summary>
        ///ID
        ///</summary>
        private int m_Id;
		/// <summary>
		/// Id is set by both Load paths and never waits for Init, so GetId is available right after
		/// a delayed Load.
		/// </summary>
		public int Id
		{
			get { return m_Id; }
			set { this.m_Id = value; }
		}
		///<summary>
        ///宝箱等级类型
        ///</summary>
        private int m_TreasureType;
		public int TreasureType
		{
            get 
            {
                // The first lazy read parses the whole row, and later reads return the cached
                // fields.
                if (!mIsInit)
                {
                    Init();
                }
                return m_TreasureType; 
            }
			set { this.m_TreasureType = value; }
		}
		///<summary>
        ///最小等级
        ///</summary>
        private int m_LevelMin;
		public int LevelMin
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelMin; 
            }
			set { this.m_LevelMin = value; }
		}
		///<summary>
        ///最大等级
        ///</summary>
        private int m_LevelMax;
		public int LevelMax
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelMax; 
            }
			set { this.m_LevelMax = value; }
		}
		///<summary>
        ///显示出物品标题的概率
        ///</summary>
        private int m_RateShowTitle;
		public int RateShowTitle
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RateShowTitle; 
            }
			set { this.m_RateShowTitle = value; }
		}
		///<summary>
        ///显示出各种信息的概率
        ///</summary>
        private int m_RateShowDesc;
		public int RateShowDesc
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RateShowDesc; 
            }
			set { this.m_RateShowDesc = value; }
		}
		///<summary>
        ///可免费抽的次数
        ///</summary>
        private int m_FreeDrop;
		public int FreeDrop
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FreeDrop; 
            }
			set { this.m_FreeDrop = value; }
		}
		///<summary>
        ///主要显示物品的模型ID
        ///</summary>
        private int m_MdId;
		public int MdId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MdId; 
            }
			set { this.m_MdId = value; }
		}
		///<summary>
        ///找宝迷图找到后开出的最好物品的掉落ID
        ///</summary>
        private int m_DropId;
		public int DropId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropId; 
            }
			set { this.m_DropId = value; }
		}
		///<summary>
        ///显示物品的锁链里的文字
        ///</summary>
        private string m_Big;
		/// <summary>
		/// Big comes straight from column 9 as text. It is the only string column, and all other
		/// scalar columns are parsed as integers.
		/// </summary>
		public string Big
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Big; 
            }
			set { this.m_Big = value; }
		}
		///<summary>
        ///ShowItemIDList
        ///</summary>
        private List<int> m_ShowItemIDList = new List<int>();
		/// <summary>
		/// The getter returns the stored list itself, so a caller that changes it changes what
		/// every later reader of this row sees.
		/// </summary>
		public List<int> ShowItemIDList
		{
            get 
            {
                // If Init throws partway, mIsInit stays false and some entries may already be
                // appended. The next read runs Init again and appends from the start of the list.
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowItemIDList; 
            }
			set { this.m_ShowItemIDList = value; }
		}
		///<summary>
        ///ItemNumList
        ///</summary>
        private List<int> m_ItemNumList = new List<int>();
		/// <summary>
		/// Entry i here is the count for entry i of ShowItemIDList; both lists are filled in the
		/// same loads, so they grow to the same length.
		/// </summary>
		public List<int> ItemNumList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNumList; 
            }
			set { this.m_ItemNumList = value; }
		}

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "3\t1\t..." the text before the first tab is "3", so the Id becomes 3. A row
                // with no tab throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row must have at least 42 columns. Missing columns throw
            // IndexOutOfRangeException, and non-integer numeric columns throw FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_Id = int.Parse(fields[0]);
			m_TreasureType = int.Parse(fields[1]);
			m_LevelMin = int.Parse(fields[2]);
			m_LevelMax = int.Parse(fields[3]);
			m_RateShowTitle = int.Parse(fields[4]);
			m_RateShowDesc = int.Parse(fields[5]);
			m_FreeDrop = int.Parse(fields[6]);
			m_MdId = int.Parse(fields[7]);
			m_DropId = int.Parse(fields[8]);
			m_Big = fields[9];
			// Columns 10 to 41 alternate between item ID and count. Columns 10 and 11 become index
			// 0 of each list, 12 and 13 become index 1, and 40 and 41 become index 15, for sixteen
			// pairs.
			m_ShowItemIDList.Add(int.Parse(fields[10]));
			m_ItemNumList.Add(int.Parse(fields[11]));
			m_ShowItemIDList.Add(int.Parse(fields[12]));
			m_ItemNumList.Add(int.Parse(fields[13]));
			m_ShowItemIDList.Add(int.Parse(fields[14]));
			m_ItemNumList.Add(int.Parse(fields[15]));
			m_ShowItemIDList.Add(int.Parse(fields[16]));
			m_ItemNumList.Add(int.Parse(fields[17]));
			m_ShowItemIDList.Add(int.Parse(fields[18]));
			m_ItemNumList.Add(int.Parse(fields[19]));
			m_ShowItemIDList.Add(int.Parse(fields[20]));
			m_ItemNumList.Add(int.Parse(fields[21]));
			m_ShowItemIDList.Add(int.Parse(fields[22]));
			m_ItemNumList.Add(int.Parse(fields[23]));
			m_ShowItemIDList.Add(int.Parse(fields[24]));
			m_ItemNumList.Add(int.Parse(fields[25]));
			m_ShowItemIDList.Add(int.Parse(fields[26]));
			m_ItemNumList.Add(int.Parse(fields[27]));
			m_ShowItemIDList.Add(int.Parse(fields[28]));
			m_ItemNumList.Add(int.Parse(fields[29]));
			m_ShowItemIDList.Add(int.Parse(fields[30]));
			m_ItemNumList.Add(int.Parse(fields[31]));
			m_ShowItemIDList.Add(int.Parse(fields[32]));
			m_ItemNumList.Add(int.Parse(fields[33]));
			m_ShowItemIDList.Add(int.Parse(fields[34]));
			m_ItemNumList.Add(int.Parse(fields[35]));
			m_ShowItemIDList.Add(int.Parse(fields[36]));
			m_ItemNumList.Add(int.Parse(fields[37]));
			m_ShowItemIDList.Add(int.Parse(fields[38]));
			m_ItemNumList.Add(int.Parse(fields[39]));
			m_ShowItemIDList.Add(int.Parse(fields[40]));
			m_ItemNumList.Add(int.Parse(fields[41]));
            // Setting the flag keeps the getters from calling Init, which would find only the
            // empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Becomes true once all 42 columns are parsed, by either path.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// 缓冲
        /// </summary>
        private void Init()
        {
            // Column 0 is skipped because the delayed Load already stored it in m_Id.
            string[] fields = dataRow.Split('\t');
            
            m_TreasureType = int.Parse(fields[1]);
            m_LevelMin = int.Parse(fields[2]);
            m_LevelMax = int.Parse(fields[3]);
            m_RateShowTitle = int.Parse(fields[4]);
            m_RateShowDesc = int.Parse(fields[5]);
            m_FreeDrop = int.Parse(fields[6]);
            m_MdId = int.Parse(fields[7]);
            m_DropId = int.Parse(fields[8]);
            m_Big = fields[9];
            // Uses the same alternating layout as Load, so index i of both lists comes from
            // columns 10+2i and 11+2i.
            m_ShowItemIDList.Add(int.Parse(fields[10]));
            m_ItemNumList.Add(int.Parse(fields[11]));
            m_ShowItemIDList.Add(int.Parse(fields[12]));
            m_ItemNumList.Add(int.Parse(fields[13]));
            m_ShowItemIDList.Add(int.Parse(fields[14]));
            m_ItemNumList.Add(int.Parse(fields[15]));
            m_ShowItemIDList.Add(int.Parse(fields[16]));
            m_ItemNumList.Add(int.Parse(fields[17]));
            m_ShowItemIDList.Add(int.Parse(fields[18]));
            m_ItemNumList.Add(int.Parse(fields[19]));
            m_ShowItemIDList.Add(int.Parse(fields[20]));
            m_ItemNumList.Add(int.Parse(fields[21]));
            m_ShowItemIDList.Add(int.Parse(fields[22]));
            m_ItemNumList.Add(int.Parse(fields[23]));
            m_ShowItemIDList.Add(int.Parse(fields[24]));
            m_ItemNumList.Add(int.Parse(fields[25]));
            m_ShowItemIDList.Add(int.Parse(fields[26]));
            m_ItemNumList.Add(int.Parse(fields[27]));
            m_ShowItemIDList.Add(int.Parse(fields[28]));
            m_ItemNumList.Add(int.Parse(fields[29]));
            m_ShowItemIDList.Add(int.Parse(fields[30]));
            m_ItemNumList.Add(int.Parse(fields[31]));
            m_ShowItemIDList.Add(int.Parse(fields[32]));
            m_ItemNumList.Add(int.Parse(fields[33]));
            m_ShowItemIDList.Add(int.Parse(fields[34]));
            m_ItemNumList.Add(int.Parse(fields[35]));
            m_ShowItemIDList.Add(int.Parse(fields[36]));
            m_ItemNumList.Add(int.Parse(fields[37]));
            m_ShowItemIDList.Add(int.Parse(fields[38]));
            m_ItemNumList.Add(int.Parse(fields[39]));
            m_ShowItemIDList.Add(int.Parse(fields[40]));
            m_ItemNumList.Add(int.Parse(fields[41]));
            mIsInit = true;
            // Releasing the text is possible because mIsInit now blocks any further Init call.
            dataRow = string.Empty;
        }
	}
}
