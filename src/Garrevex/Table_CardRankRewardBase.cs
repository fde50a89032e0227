/*
 * Stores one row of a 28-column tab-separated table: an integer ID, two goal values, a label
 * string, four job entries, five reward entries and a boolean flag. Each job entry spans an ID
 * column and a name column, and each reward entry an ID, a count and a name. Load and Init spread
 * these over parallel lists that share indexes. Load parses everything up front or, when
 * DataProvider.IsDelayLoad is set, only the ID; the first read of another property then calls Init
 * to fill the rest from the kept row.
 */
using System.Collections.Generic;
using UnityEngine;
//Tab_CardRankRewardBase

namespace Garrevex
{
    public class Tab_CardRankRewardBase : IDataUnit
    {

        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// Receives columns 1 and 2 in that order, so index 0 holds column 1.
        /// </summary>
        private List<int> m_GoalList = new List<int>();

        /// <summary>
        /// 目标
        /// </summary>
        public List<int> GoalList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoalList;
            }
            set
            {
                    m_GoalList = value;
            }
        }
        
        private string m_Label;

        /// <summary>
        /// UI界面标签
        /// </summary>
        public string Label
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Label;
            }
            set
            {
                    m_Label = value;
            }
        }
        
        /// <summary>
        /// Job entry k is read from columns 4 + 2k for the ID and 5 + 2k for the name; entry 3, for
        /// example, uses columns 10 and 11. The job ID and name lists each end with four entries
        /// and pair up by index.
        /// </summary>
        private List<int> m_RewardByJobList = new List<int>();

        /// <summary>
        /// 显示奖品所获得的角色
        /// </summary>
        public List<int> RewardByJobList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardByJobList;
            }
            set
            {
                    m_RewardByJobList = value;
            }
        }
        
        private List<string> m_RewardByJobNameList = new List<string>();

        /// <summary>
        /// 显示奖品所获得的角色名字
        /// </summary>
        public List<string> RewardByJobNameList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardByJobNameList;
            }
            set
            {
                    m_RewardByJobNameList = value;
            }
        }        

        /// <summary>
        /// Reward entry k spans columns 12 + 3k, 13 + 3k and 14 + 3k for ID, count and name; entry
        /// 2 reads columns 18, 19 and 20. RewardList, RewardNumList and RewardNameList each end
        /// with five entries and describe the same reward at the same index.
        /// </summary>
        private List<int> m_RewardList = new List<int>();

        /// <summary>
        /// 奖励ID
        /// </summary>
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
                    m_RewardList = value;
            }
        }
        
        private List<int> m_RewardNumList = new List<int>();

        /// <summary>
        /// 奖励数量
        /// </summary>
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
                    m_RewardNumList = value;
            }
        }
        
        private List<string> m_RewardNameList = new List<string>();

        /// <summary>
        /// 奖励名称
        /// </summary>
        public List<string> RewardNameList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardNameList;
            }
            set
            {
                    m_RewardNameList = value;
            }
        }        
        
        private bool m_IsBind;

        /// <summary>
        /// 是否绑定
        /// </summary>
        public bool IsBind
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                // The value comes from column 27, upper-cased before comparing. So "true", "True"
                // and "TRUE" give true, while any other text, such as "1" or an empty cell, gives
                // false rather than throwing.
                return m_IsBind;
            }
            set
            {
                    m_IsBind = value;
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

                // Parses only the text before the first tab; a row without a tab makes Substring
                // throw, because IndexOf returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // Requires at least 28 columns. Name and label cells are copied as text without
                // checks, while an empty or non-numeric ID or count cell makes int.Parse throw.
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_GoalList.Add(int.Parse(columns[1]));
                m_GoalList.Add(int.Parse(columns[2]));
                m_Label = columns[3];
                m_RewardByJobList.Add(int.Parse(columns[4]));
                m_RewardByJobNameList.Add(columns[5]);
                m_RewardByJobList.Add(int.Parse(columns[6]));
                m_RewardByJobNameList.Add(columns[7]);
                m_RewardByJobList.Add(int.Parse(columns[8]));
                m_RewardByJobNameList.Add(columns[9]);
                m_RewardByJobList.Add(int.Parse(columns[10]));
                m_RewardByJobNameList.Add(columns[11]);
                m_RewardList.Add(int.Parse(columns[12]));
                m_RewardNumList.Add(int.Parse(columns[13]));
                m_RewardNameList.Add(columns[14]);
                m_RewardList.Add(int.Parse(columns[15]));
                m_RewardNumList.Add(int.Parse(columns[16]));
                m_RewardNameList.Add(columns[17]);
                m_RewardList.Add(int.Parse(columns[18]));
                m_RewardNumList.Add(int.Parse(columns[19]));
                m_RewardNameList.Add(columns[20]);
                m_RewardList.Add(int.Parse(columns[21]));
                m_RewardNumList.Add(int.Parse(columns[22]));
                m_RewardNameList.Add(columns[23]);
                m_RewardList.Add(int.Parse(columns[24]));
                m_RewardNumList.Add(int.Parse(columns[25]));
                m_RewardNameList.Add(columns[26]);
                m_IsBind = columns[27].ToUpper().Equals("TRUE");
                // Marks the row parsed so no getter calls Init on the empty dataRow.
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Uses the ID property, which skips the mIsInit check, so this never triggers Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors the non-delayed branch from column 1 on, in the same interleaved order. Any
        /// change to the column layout has to be made in both places so the two load modes agree.
        /// It appends to six lists, so it must complete only once per row.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_GoalList.Add(int.Parse(columns[1]));
            m_GoalList.Add(int.Parse(columns[2]));
            m_Label = columns[3];
            m_RewardByJobList.Add(int.Parse(columns[4]));
            m_RewardByJobNameList.Add(columns[5]);
            m_RewardByJobList.Add(int.Parse(columns[6]));
            m_RewardByJobNameList.Add(columns[7]);
            m_RewardByJobList.Add(int.Parse(columns[8]));
            m_RewardByJobNameList.Add(columns[9]);
            m_RewardByJobList.Add(int.Parse(columns[10]));
            m_RewardByJobNameList.Add(columns[11]);
            m_RewardList.Add(int.Parse(columns[12]));
            m_RewardNumList.Add(int.Parse(columns[13]));
            m_RewardNameList.Add(columns[14]);
            m_RewardList.Add(int.Parse(columns[15]));
            m_RewardNumList.Add(int.Parse(columns[16]));
            m_RewardNameList.Add(columns[17]);
            m_RewardList.Add(int.Parse(columns[18]));
            m_RewardNumList.Add(int.Parse(columns[19]));
            m_RewardNameList.Add(columns[20]);
            m_RewardList.Add(int.Parse(columns[21]));
            m_RewardNumList.Add(int.Parse(columns[22]));
            m_RewardNameList.Add(columns[23]);
            m_RewardList.Add(int.Parse(columns[24]));
            m_RewardNumList.Add(int.Parse(columns[25]));
            m_RewardNameList.Add(columns[26]);
            m_IsBind = columns[27].ToUpper().Equals("TRUE");
            mIsInit = true;
            // Releases the kept row text after all fields have their own copies.
            dataRow = string.Empty;
        }        
    }
    
    /// <summary>
    /// Closes the generic DataInstance over Tab_CardRankRewardBase with no extra members.
    /// </summary>
    public class Tab_CardRankRewardBaseProvider : DataInstance<Tab_CardRankRewardBase>{
    }
}
