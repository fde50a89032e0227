/*
 * Holds one row of a nine-column tab-separated data table: ID, Exp, RewardType, ItemId and
 * ItemNum, plus the two-entry lists PayItemIdList and PayItemNunList. Load parses everything at
 * once unless DataProvider.IsDelayLoad is set. In that case it keeps the line and parses only the
 * ID, and the first get of any other property calls Init, which parses the line, sets mIsInit and
 * clears it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaPaintingReward),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingReward : IDataUnit
    {
        /// <summary>
        /// 修指队奖励表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 修指队奖励表-Exp
        /// </summary>
        private int m_Exp;

        /// <summary>
        /// 修指队奖励表-RewardType
        /// </summary>
        private int m_RewardType;

        /// <summary>
        /// 修指队奖励表-ItemId
        /// </summary>
        private int m_ItemId;

        /// <summary>
        /// 修指队奖励表-ItemNum
        /// </summary>
        private int m_ItemNum;

        /// <summary>
        /// 修指队奖励表-PayItemIdList
        /// </summary>
        private List<int> m_PayItemIdList = new List<int>();

        /// <summary>
        /// 修指队奖励表-PayItemNunList
        /// </summary>
        private List<int> m_PayItemNunList = new List<int>();

        /// <summary>
        /// Guards the deferred parse. The ID getter does not check it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Raw line held from a delayed Load until Init runs.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 修指队奖励表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            get { return m_ID; }
        }

        /// <summary>
        /// Exp
        /// 修指队奖励表-Exp
        /// </summary>
        public int Exp
        {
            set { m_Exp = value; }

            get
            {
                // Triggers the full parse, so reading Exp also fills both lists.
                if (!mIsInit)
                {
                    Init();
                }

                return m_Exp;
            }
        }

        /// <summary>
        /// RewardType
        /// 修指队奖励表-RewardType
        /// </summary>
        public int RewardType
        {
            set { m_RewardType = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RewardType;
            }
        }

        /// <summary>
        /// ItemId
        /// 修指队奖励表-ItemId
        /// </summary>
        public int ItemId
        {
            set { m_ItemId = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemId;
            }
        }

        /// <summary>
        /// ItemNum
        /// 修指队奖励表-ItemNum
        /// </summary>
        public int ItemNum
        {
            set { m_ItemNum = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemNum;
            }
        }

        /// <summary>
        /// PayItemIdList
        /// 修指队奖励表-PayItemIdList
        /// </summary>
        public List<int> PayItemIdList
        {
            set { m_PayItemIdList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the list itself, so caller edits stay in this row.
                return m_PayItemIdList;
            }
        }

        /// <summary>
        /// PayItemNunList
        /// 修指队奖励表-PayItemNunList
        /// </summary>
        public List<int> PayItemNunList
        {
            set { m_PayItemNunList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PayItemNunList;
            }
        }

        /// <summary>
        /// 把从数据表读到的数据填充实体
        /// </summary>
        /// <param name="dataRow">从数据表读的行数据</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // The ID is the text before the first tab. A line with no tab makes Substring
                // throw ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                return;
            }

            string[] elementList;
            // Fewer than nine columns throws IndexOutOfRangeException below. Non-integer text
            // makes Int32.Parse throw FormatException.
            elementList = dataRow.Split('\t');
            m_ID = Int32.Parse(elementList[0]);
                m_Exp = Int32.Parse(elementList[1]);
                m_RewardType = Int32.Parse(elementList[2]);
                m_ItemId = Int32.Parse(elementList[3]);
                m_ItemNum = Int32.Parse(elementList[4]);
                // Columns 5 and 6 fill PayItemIdList and columns 7 and 8 fill PayItemNunList, so
                // entry i comes from columns 5+i and 7+i. For i = 1 those are columns 6 and 8.
                m_PayItemIdList.Add(Int32.Parse(elementList[5]));
                m_PayItemIdList.Add(Int32.Parse(elementList[6]));
                m_PayItemNunList.Add(Int32.Parse(elementList[7]));
                m_PayItemNunList.Add(Int32.Parse(elementList[8]));
            // The lists are appended to, so the two-entries-each count holds only for one parse
            // per instance.
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Goes through ID, so no parse is triggered.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Needs the line from a delayed Load. Without it, the split gives one element and
            // reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                m_Exp = Int32.Parse(elementList[1]);
                m_RewardType = Int32.Parse(elementList[2]);
                m_ItemId = Int32.Parse(elementList[3]);
                m_ItemNum = Int32.Parse(elementList[4]);
                m_PayItemIdList.Add(Int32.Parse(elementList[5]));
                m_PayItemIdList.Add(Int32.Parse(elementList[6]));
                m_PayItemNunList.Add(Int32.Parse(elementList[7]));
                m_PayItemNunList.Add(Int32.Parse(elementList[8]));
            mIsInit = true;
            // Releases the raw line.
            dataRow = string.Empty;
        }
    }
}
