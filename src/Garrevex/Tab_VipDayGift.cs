/*
 * Holds one tab-separated row of daily gift data keyed by ID: a cost and six paired gift item ID
 * and count entries. Load reads DataProvider.IsDelayLoad. When set, Load keeps the row and parses
 * only the ID; otherwise it parses all 14 columns. When parsing is delayed, any getter other than
 * ID runs Init once to parse columns 1 to 13, set mIsInit and empty the stored row.
 */
using System;
using System.Collections.Generic;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_VipDayGift : IDataUnit
	{
		///<summary>
        ///VipID
        ///</summary>
        private int m_ID;
		/// <summary>
		/// Both Load paths fill this field, so GetId never calls Init.
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set { this.m_ID = value; }
		}
		///<summary>
        ///价格
        ///</summary>
        private int m_Cost;
		public int Cost
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Cost; 
            }
			set { this.m_Cost = value; }
		}
		///<summary>
        ///福利A物品ID
        ///</summary>
        private List<int> m_DayGiftIDList = new List<int>();
		public List<int> DayGiftIDList
		{
            get 
            {
                // The getter hands back the stored list itself. If Init fails partway, the flag
                // stays false and a retry appends again to the entries added before the failure.
                if (!mIsInit)
                {
                    Init();
                }
                return m_DayGiftIDList; 
            }
			set { this.m_DayGiftIDList = value; }
		}
		///<summary>
        ///福利A物品数量
        ///</summary>
        private List<int> m_DayGiftNumList = new List<int>();
		/// <summary>
		/// Index i here is the count for index i of DayGiftIDList, and the two lists always grow
		/// together.
		/// </summary>
		public List<int> DayGiftNumList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DayGiftNumList; 
            }
			set { this.m_DayGiftNumList = value; }
		}

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "5\t..." the text before the first tab is "5", so the ID becomes 5. A row
                // with no tab throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 14 columns. A short row throws IndexOutOfRangeException, and
            // any non-integer cell throws FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_ID = int.Parse(fields[0]);
			m_Cost = int.Parse(fields[1]);
			// Columns 2 to 13 alternate ID and count: columns 2 and 3 become index 0, 4 and 5
			// index 1, and 12 and 13 index 5. Entries are appended, so a second eager Load doubles
			// each list to twelve.
			m_DayGiftIDList.Add(int.Parse(fields[2]));
			m_DayGiftNumList.Add(int.Parse(fields[3]));
			m_DayGiftIDList.Add(int.Parse(fields[4]));
			m_DayGiftNumList.Add(int.Parse(fields[5]));
			m_DayGiftIDList.Add(int.Parse(fields[6]));
			m_DayGiftNumList.Add(int.Parse(fields[7]));
			m_DayGiftIDList.Add(int.Parse(fields[8]));
			m_DayGiftNumList.Add(int.Parse(fields[9]));
			m_DayGiftIDList.Add(int.Parse(fields[10]));
			m_DayGiftNumList.Add(int.Parse(fields[11]));
			m_DayGiftIDList.Add(int.Parse(fields[12]));
			m_DayGiftNumList.Add(int.Parse(fields[13]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        string dataRow = string.Empty;
        private bool mIsInit = false;
        /// <summary>
        /// 缓冲
        /// </summary>
        private void Init()
        {
            // Column 0 is skipped because the delayed Load already parsed the ID.
            string[] fields = dataRow.Split('\t');
            
            m_Cost = int.Parse(fields[1]);
            m_DayGiftIDList.Add(int.Parse(fields[2]));
            m_DayGiftNumList.Add(int.Parse(fields[3]));
            m_DayGiftIDList.Add(int.Parse(fields[4]));
            m_DayGiftNumList.Add(int.Parse(fields[5]));
            m_DayGiftIDList.Add(int.Parse(fields[6]));
            m_DayGiftNumList.Add(int.Parse(fields[7]));
            m_DayGiftIDList.Add(int.Parse(fields[8]));
            m_DayGiftNumList.Add(int.Parse(fields[9]));
            m_DayGiftIDList.Add(int.Parse(fields[10]));
            m_DayGiftNumList.Add(int.Parse(fields[11]));
            m_DayGiftIDList.Add(int.Parse(fields[12]));
            m_DayGiftNumList.Add(int.Parse(fields[13]));
            mIsInit = true;
            // Clears the row once parsed; mIsInit keeps Init from splitting the empty string
            // later.
            dataRow = string.Empty;
        }
	}
}
