/*
 * Holds one tab-separated row of priced gift data: two costs, four paired gift item ID and count
 * entries, and a final integer column. Load reads DataProvider.IsDelayLoad: when set, it stores
 * the row and parses only the ID; otherwise it parses all 12 columns. While the row is unparsed,
 * each getter other than ID calls Init, which parses columns 1 to 11, sets mIsInit and drops the
 * stored text.
 */
using System;
using System.Collections.Generic;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_VipEnjoyGift : IDataUnit
	{
		///<summary>
        ///ID
        ///</summary>
        private int m_ID;
		/// <summary>
		/// Filled by both Load paths, so GetId works without parsing the rest of the row.
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set { this.m_ID = value; }
		}
		///<summary>
        ///原价
        ///</summary>
        private int m_OriginalCost;
		public int OriginalCost
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OriginalCost; 
            }
			set { this.m_OriginalCost = value; }
		}
		///<summary>
        ///现价
        ///</summary>
        private int m_RealCost;
		public int RealCost
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RealCost; 
            }
			set { this.m_RealCost = value; }
		}
		///<summary>
        ///ID
        ///</summary>
        private List<int> m_EnjoyGiftIDList = new List<int>();
		public List<int> EnjoyGiftIDList
		{
            get 
            {
                // The returned list is the stored one, so callers share it. A failed Init leaves
                // the flag false, and the next read appends from the start again.
                if (!mIsInit)
                {
                    Init();
                }
                return m_EnjoyGiftIDList; 
            }
			set { this.m_EnjoyGiftIDList = value; }
		}
		///<summary>
        ///数量
        ///</summary>
        private List<int> m_EnjoyGiftNumList = new List<int>();
		/// <summary>
		/// Entry i is the count for entry i of EnjoyGiftIDList; both lists receive one entry per
		/// pair, in order.
		/// </summary>
		public List<int> EnjoyGiftNumList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EnjoyGiftNumList; 
            }
			set { this.m_EnjoyGiftNumList = value; }
		}
		///<summary>
        ///货币Id
        ///</summary>
        private int m_MFid;
		public int MFid
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MFid; 
            }
			set { this.m_MFid = value; }
		}

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "9\t..." the text before the first tab is "9", so the ID becomes 9. A row
                // with no tab throws ArgumentOutOfRangeException here.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 12 columns. Fewer columns throw IndexOutOfRangeException, and
            // non-integer cells throw FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_ID = int.Parse(fields[0]);
			m_OriginalCost = int.Parse(fields[1]);
			m_RealCost = int.Parse(fields[2]);
			// Columns 3 to 10 alternate ID and count: columns 3 and 4 become index 0, and 9 and 10
			// become index 3. A repeated eager Load appends four more pairs.
			m_EnjoyGiftIDList.Add(int.Parse(fields[3]));
			m_EnjoyGiftNumList.Add(int.Parse(fields[4]));
			m_EnjoyGiftIDList.Add(int.Parse(fields[5]));
			m_EnjoyGiftNumList.Add(int.Parse(fields[6]));
			m_EnjoyGiftIDList.Add(int.Parse(fields[7]));
			m_EnjoyGiftNumList.Add(int.Parse(fields[8]));
			m_EnjoyGiftIDList.Add(int.Parse(fields[9]));
			m_EnjoyGiftNumList.Add(int.Parse(fields[10]));
			// The last column follows the pairs, so adding a pair to the row layout moves it to a
			// higher index in both parse paths.
			m_MFid = int.Parse(fields[11]);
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
            // Starts at column 1 because the delayed Load has already parsed column 0.
            string[] fields = dataRow.Split('\t');
            
            m_OriginalCost = int.Parse(fields[1]);
            m_RealCost = int.Parse(fields[2]);
            m_EnjoyGiftIDList.Add(int.Parse(fields[3]));
            m_EnjoyGiftNumList.Add(int.Parse(fields[4]));
            m_EnjoyGiftIDList.Add(int.Parse(fields[5]));
            m_EnjoyGiftNumList.Add(int.Parse(fields[6]));
            m_EnjoyGiftIDList.Add(int.Parse(fields[7]));
            m_EnjoyGiftNumList.Add(int.Parse(fields[8]));
            m_EnjoyGiftIDList.Add(int.Parse(fields[9]));
            m_EnjoyGiftNumList.Add(int.Parse(fields[10]));
            m_MFid = int.Parse(fields[11]);
            mIsInit = true;
            // Frees the row text; mIsInit now stops any second Init on the empty string.
            dataRow = string.Empty;
        }
	}
}
