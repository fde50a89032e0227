/*
 * Represents one row of a ten-column tab-separated table: an integer Id, an integer limit and four
 * reward pairs. Columns 2 to 9 alternate item ID and count, so the pairs are split into two
 * parallel lists whose matching indexes belong together. Load fills every field at once, or under
 * DataProvider.IsDelayLoad only the Id. In that case the first read of another property runs Init
 * to parse the kept row.
 */
using System.Collections.Generic;
using UnityEngine;
//Tab_CardJiBanActivateReward

namespace Garrevex
{
    public class Tab_CardJiBanActivateReward : IDataUnit
    {

        private int m_Id;

        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private int m_ActivateLimitNum;

        /// <summary>
        /// 激活上限
        /// </summary>
        public int ActivateLimitNum
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivateLimitNum;
            }
            set
            {
                    m_ActivateLimitNum = value;
            }
        }
        
        /// <summary>
        /// Grows in step with m_RewardItemNumList. Pair k comes from columns 2 + 2k and 3 + 2k, so
        /// pair 3 is read from columns 8 and 9, and both lists end with four entries.
        /// </summary>
        private List<int> m_RewardItemIdList = new List<int>();

        public List<int> RewardItemIdList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardItemIdList;
            }
            set
            {
                    m_RewardItemIdList = value;
            }
        }
        
        private List<int> m_RewardItemNumList = new List<int>();

        public List<int> RewardItemNumList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardItemNumList;
            }
            set
            {
                    m_RewardItemNumList = value;
            }
        }                        
        // 记录是否延时加载
        private bool mIsInit = false;

        // 空字符串，用来refresh值，减少gc
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // Reads only the leading ID; a row with no tab makes IndexOf return -1 and
                // Substring throw ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_Id = int.Parse(columns[0]);
                m_ActivateLimitNum = int.Parse(columns[1]);
                m_RewardItemIdList.Add(int.Parse(columns[2]));
                m_RewardItemNumList.Add(int.Parse(columns[3]));
                m_RewardItemIdList.Add(int.Parse(columns[4]));
                m_RewardItemNumList.Add(int.Parse(columns[5]));
                m_RewardItemIdList.Add(int.Parse(columns[6]));
                m_RewardItemNumList.Add(int.Parse(columns[7]));
                m_RewardItemIdList.Add(int.Parse(columns[8]));
                m_RewardItemNumList.Add(int.Parse(columns[9]));
                // Setting the flag here stops the getters from running Init on the empty dataRow.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Appends to both lists, so it relies on mIsInit to run only once. It sets the flag and
        /// clears dataRow only after every column has parsed. If a cell fails, the flag stays
        /// false, and the next getter runs Init again, adding entries after those already appended.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_ActivateLimitNum = int.Parse(columns[1]);
            m_RewardItemIdList.Add(int.Parse(columns[2]));
            m_RewardItemNumList.Add(int.Parse(columns[3]));
            m_RewardItemIdList.Add(int.Parse(columns[4]));
            m_RewardItemNumList.Add(int.Parse(columns[5]));
            m_RewardItemIdList.Add(int.Parse(columns[6]));
            m_RewardItemNumList.Add(int.Parse(columns[7]));
            m_RewardItemIdList.Add(int.Parse(columns[8]));
            m_RewardItemNumList.Add(int.Parse(columns[9]));
            mIsInit = true;
            // Drops the kept text once every field is filled.
            dataRow = string.Empty;
        }        
    }
    
    public class Tab_CardJiBanActivateRewardProvider : DataInstance<Tab_CardJiBanActivateReward>{
    }
}
