/*
 * Holds one row of the compensation table: an ID followed by five reward-id and amount pairs,
 * eleven tab-separated columns in all. Load parses all of it, or in delay-load mode keeps the row
 * and parses only the ID. In that case Init parses the pairs on the first read of either list.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///开服流失补偿表
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelCompensate.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelCompensate : IDataUnit
	{
        //Id
        private int m_ID;
        /// <summary>
        /// Reward ids come from the odd columns 1, 3, 5, 7 and 9.
        /// </summary>
        private List<int> m_RewardList = new List<int>();
        /// <summary>
        /// Amounts come from the even columns 2 to 10. Entry i pairs with RewardList entry i, and
        /// they come from columns 2i+1 and 2i+2, so i = 2 reads columns 5 and 6.
        /// </summary>
        private List<int> m_RewardNumList = new List<int>();
        //Id
        public int ID
        {
            get
            {
                // Read directly, because both branches of Load set the ID.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        public List<int> RewardList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardList;
            }
			set
			{
				m_RewardList= value;
			}
        }
        public List<int> RewardNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardNumList;
            }
			set
			{
				m_RewardNumList= value;
			}
        }
        /// <summary>
        /// The lists are appended to, so a repeated call adds five more entries to each.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, and throws ArgumentOutOfRangeException if
                // the row contains no tab.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Ids and amounts alternate column by column here, rather than sitting in two blocks.
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_RewardList.Add(int.Parse(strs[1]));
            this.m_RewardNumList.Add(int.Parse(strs[2]));
            this.m_RewardList.Add(int.Parse(strs[3]));
            this.m_RewardNumList.Add(int.Parse(strs[4]));
            this.m_RewardList.Add(int.Parse(strs[5]));
            this.m_RewardNumList.Add(int.Parse(strs[6]));
            this.m_RewardList.Add(int.Parse(strs[7]));
            this.m_RewardNumList.Add(int.Parse(strs[8]));
            this.m_RewardList.Add(int.Parse(strs[9]));
            this.m_RewardNumList.Add(int.Parse(strs[10]));
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        private bool mIsInit;
        #region IDataUnit实现
        
        public int GetId()
        {
            return ID;
        }
        #endregion
        /// <summary>
        /// Uses the same interleaved mapping as Load, then clears the stored row.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_RewardList.Add(int.Parse(strs[1]));
            this.m_RewardNumList.Add(int.Parse(strs[2]));
            this.m_RewardList.Add(int.Parse(strs[3]));
            this.m_RewardNumList.Add(int.Parse(strs[4]));
            this.m_RewardList.Add(int.Parse(strs[5]));
            this.m_RewardNumList.Add(int.Parse(strs[6]));
            this.m_RewardList.Add(int.Parse(strs[7]));
            this.m_RewardNumList.Add(int.Parse(strs[8]));
            this.m_RewardList.Add(int.Parse(strs[9]));
            this.m_RewardNumList.Add(int.Parse(strs[10]));
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
