/*
 * Holds one tab-separated row of treasure-hunt mission data and exposes its columns as typed
 * properties, parsed either all at once or on first use. Load reads DataProvider.IsDelayLoad. When
 * it is set, Load keeps the raw row and parses only column 0 into the ID; otherwise it splits the
 * row and fills every field. In the delayed case each getter except ID calls Init while mIsInit is
 * false, and Init parses columns 1 to 11 and drops the stored text. Load must run before any other
 * getter, because Init indexes into the stored row.
 */
using System;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_TreasureHuntMissions : IDataUnit
	{
		///<summary>
        ///ID
        ///</summary>
        private int m_ID;
		/// <summary>
		/// Both Load paths set this field, so reading ID or calling GetId never triggers Init.
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set { this.m_ID = value; }
		}
		///<summary>
        ///任务名字
        ///</summary>
        private string m_Name;
		public string Name
		{
            get 
            {
                // The first read of any lazy property parses the whole row, so later reads of the
                // other properties return cached fields. If Init throws partway, mIsInit stays
                // false and the next read tries again.
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name; 
            }
			// Setters leave mIsInit alone, so in delayed mode a value set before the first read is
			// overwritten when Init parses the stored row.
			set { this.m_Name = value; }
		}
		///<summary>
        ///文本
        ///</summary>
        private int m_StrId;
		public int StrId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrId; 
            }
			set { this.m_StrId = value; }
		}
		///<summary>
        ///世界等级下限
        ///</summary>
        private int m_WorldLvMin;
		public int WorldLvMin
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WorldLvMin; 
            }
			set { this.m_WorldLvMin = value; }
		}
		///<summary>
        ///世界等级上限
        ///</summary>
        private int m_WorldLvMax;
		public int WorldLvMax
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WorldLvMax; 
            }
			set { this.m_WorldLvMax = value; }
		}
		///<summary>
        ///逻辑类型
        ///</summary>
        private int m_LogicType;
		public int LogicType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LogicType; 
            }
			set { this.m_LogicType = value; }
		}
		///<summary>
        ///奖励
        ///</summary>
        private int m_RewardItem;
		public int RewardItem
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardItem; 
            }
			set { this.m_RewardItem = value; }
		}
		///<summary>
        ///奖励数量
        ///</summary>
        private int m_RewardCount;
		public int RewardCount
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardCount; 
            }
			set { this.m_RewardCount = value; }
		}
		///<summary>
        ///业务类型参数
        ///</summary>
        private int m_TypeParam;
		public int TypeParam
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TypeParam; 
            }
			set { this.m_TypeParam = value; }
		}
		///<summary>
        ///对应功能ID
        ///</summary>
        private int m_FunctionId;
		public int FunctionId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FunctionId; 
            }
			set { this.m_FunctionId = value; }
		}
		///<summary>
        ///任务简介
        ///</summary>
        private int m_UIInfoId;
		public int UIInfoId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UIInfoId; 
            }
			set { this.m_UIInfoId = value; }
		}
		///<summary>
        ///完成条件参数
        ///</summary>
        private int m_Param;
		public int Param
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Param; 
            }
			set { this.m_Param = value; }
		}

        public void Load(string dataRow)
        {
            // The flag is read on each call, so each instance keeps the mode that was in effect
            // when its row was loaded.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "12\t..." gives 12. A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 12 columns. Fewer columns raise IndexOutOfRangeException, and
            // a non-integer column makes int.Parse throw FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_ID = int.Parse(fields[0]);
			m_Name = fields[1];
			m_StrId = int.Parse(fields[2]);
			m_WorldLvMin = int.Parse(fields[3]);
			m_WorldLvMax = int.Parse(fields[4]);
			m_LogicType = int.Parse(fields[5]);
			m_RewardItem = int.Parse(fields[6]);
			m_RewardCount = int.Parse(fields[7]);
			m_TypeParam = int.Parse(fields[8]);
			m_FunctionId = int.Parse(fields[9]);
			m_UIInfoId = int.Parse(fields[10]);
			m_Param = int.Parse(fields[11]);
            // Marks the row as parsed so that no getter calls Init, which would fail on the empty
            // dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Becomes true once every column is parsed, either by the eager Load or by Init.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// 缓冲
        /// </summary>
        private void Init()
        {
            // Column 0 is skipped because the delayed Load already parsed it into the ID.
            string[] fields = dataRow.Split('\t');
            
            m_Name = fields[1];
            m_StrId = int.Parse(fields[2]);
            m_WorldLvMin = int.Parse(fields[3]);
            m_WorldLvMax = int.Parse(fields[4]);
            m_LogicType = int.Parse(fields[5]);
            m_RewardItem = int.Parse(fields[6]);
            m_RewardCount = int.Parse(fields[7]);
            m_TypeParam = int.Parse(fields[8]);
            m_FunctionId = int.Parse(fields[9]);
            m_UIInfoId = int.Parse(fields[10]);
            m_Param = int.Parse(fields[11]);
            mIsInit = true;
            // Releases the row text. mIsInit now keeps Init from running again, since an empty
            // string splits into a single element and fields[1] would throw.
            dataRow = string.Empty;
        }
	}
}
