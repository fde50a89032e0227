/*
 * Holds one tab-separated row of a goal-type table: a name string id, a goal type, a target count,
 * a helper parameter, a reward id, two reward numbers, a flag for showing reward numbers and two
 * reward item ids. Load parses all 11 columns at once, or under DataProvider.IsDelayLoad keeps the
 * raw row and parses only the leading ID. The first read of any other property runs Init, which
 * parses columns 1 to 10 the same way and then discards the stored row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 目标类型表
/// </summary>
namespace Garrevex
{
    public class Tab_ShenQiRenZhuType : IDataUnit
    {
        /// <summary>
        /// 类型
        /// </summary>
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }/// <summary>
        /// 类型名
        /// </summary>
        private int m_DicStrId;

        public int DicStrId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_DicStrId;
            }
            set { m_DicStrId = value; }
        }/// <summary>
        /// 类型标识
        /// </summary>
        private int m_GoalType;

        public int GoalType
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoalType;
            }
            set { m_GoalType = value; }
        }/// <summary>
        /// 达成数量
        /// </summary>
        private int m_GoalNum;

        public int GoalNum
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoalNum;
            }
            set { m_GoalNum = value; }
        }/// <summary>
        /// 辅助参数（用来查是否达成）
        /// </summary>
        private int m_Param;

        public int Param
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Param;
            }
            set { m_Param = value; }
        }/// <summary>
        /// 奖励id
        /// </summary>
        private int m_RewaredId;

        public int RewaredId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewaredId;
            }
            set { m_RewaredId = value; }
        }/// <summary>
        /// 奖励道具显示
        /// </summary>
        private List<int> m_RewaredNumList = new List<int>();

        /// <summary>
        /// RewaredNumList and RewardItemIdList each receive two entries, from columns 6–7 and 9–10.
        /// Both are returned as the live lists, not as copies.
        /// </summary>
        public List<int> RewaredNumList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewaredNumList;
            }
            set { m_RewaredNumList = value; }
        }/// <summary>
        /// 是否显示奖励数量
        /// </summary>
        private bool m_ShowRewardNum = false;

        /// <summary>
        /// Defaults to false, which is also the result whenever column 8 is anything other than a
        /// case-insensitive "true".
        /// </summary>
        public bool ShowRewardNum
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowRewardNum;
            }
            set { m_ShowRewardNum = value; }
        }/// <summary>
        /// 奖励道具编号列表
        /// </summary>
        private List<int> m_RewardItemIdList = new List<int>();

        public List<int> RewardItemIdList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardItemIdList;
            }
            set { m_RewardItemIdList = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab; a row with no tab makes Substring(0,
                // -1) throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The eager branch needs at least 11 columns (indexes 0 to 10), or indexing throws
            // IndexOutOfRangeException.
            string[] _tableContents = dataRow.Split('\t');
            m_ID = int.Parse(_tableContents[0]);
            m_DicStrId = int.Parse(_tableContents[1]);
            m_GoalType = int.Parse(_tableContents[2]);
            m_GoalNum = int.Parse(_tableContents[3]);
            m_Param = int.Parse(_tableContents[4]);
            m_RewaredId = int.Parse(_tableContents[5]);
            // Columns 6 and 7 are appended in order, so RewaredNumList[0] is column 6. The list is
            // appended to, not replaced, so a second Load on the same instance doubles it.
            m_RewaredNumList.Add(int.Parse(_tableContents[6]));
            m_RewaredNumList.Add(int.Parse(_tableContents[7]));
            // Column 8 is upper-cased and compared to "TRUE": "true" and "True" give true, while
            // "1" or "yes" give false.
            m_ShowRewardNum = (_tableContents[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_RewardItemIdList.Add(int.Parse(_tableContents[9]));
            m_RewardItemIdList.Add(int.Parse(_tableContents[10]));
            mIsInit = true;
            
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 延迟加载
        /// </summary>
        private void Init()
        {
            // Column 0 is not reparsed because Load already set m_ID; the indexes here must match
            // the eager branch of Load.
            string[] _tableContents = dataRow.Split('\t');
            m_DicStrId = int.Parse(_tableContents[1]);
            m_GoalType = int.Parse(_tableContents[2]);
            m_GoalNum = int.Parse(_tableContents[3]);
            m_Param = int.Parse(_tableContents[4]);
            m_RewaredId = int.Parse(_tableContents[5]);
            m_RewaredNumList.Add(int.Parse(_tableContents[6]));
            m_RewaredNumList.Add(int.Parse(_tableContents[7]));
            // Uses the same rule as Load for the flag, so both loading modes give the same value
            // for the same row.
            m_ShowRewardNum = (_tableContents[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_RewardItemIdList.Add(int.Parse(_tableContents[9]));
            m_RewardItemIdList.Add(int.Parse(_tableContents[10]));

            mIsInit = true;
            // Dropping the raw text after parsing leaves the fields as the only copy, and mIsInit
            // stops Init from running again.
            dataRow = string.Empty;
        }

        private string dataRow = string.Empty;

        private bool mIsInit;
    }
}
