/*
 * Holds one row of a tab-separated data table: ID, a text RankNum, SeasonId, RankMin, RankMax, and
 * eight item ids plus eight item counts. When DataProvider.IsDelayLoad is set, Load keeps the raw
 * line and parses only the ID. The first get of any other property then calls Init, which parses
 * the kept line, sets mIsInit and drops the line. When the flag is not set, Load parses every
 * column at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaCsReward),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaCsReward : IDataUnit
    {
        /// <summary>
        /// 排名奖励表格-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 排名奖励表格-RankNum
        /// </summary>
        private string m_RankNum;

        /// <summary>
        /// 排名奖励表格-SeasonId
        /// </summary>
        private int m_SeasonId;

        /// <summary>
        /// 排名奖励表格-RankMin
        /// </summary>
        private int m_RankMin;

        /// <summary>
        /// 排名奖励表格-RankMax
        /// </summary>
        private int m_RankMax;

        /// <summary>
        /// 排名奖励表格-ItemIdList
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();

        /// <summary>
        /// 排名奖励表格-ItemNumList
        /// </summary>
        private List<int> m_ItemNumList = new List<int>();

        /// <summary>
        /// False until a full parse finishes, either in Load's non-delayed path or in Init. Each
        /// getter except ID checks it before returning a field.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Raw line kept by a delayed Load for Init to parse. Init empties it afterwards.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 排名奖励表格-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            // There is no Init call here, because Load parses the ID column even when the rest of
            // the row is delayed.
            get { return m_ID; }
        }

        /// <summary>
        /// RankNum
        /// 排名奖励表格-RankNum
        /// </summary>
        public string RankNum
        {
            set { m_RankNum = value; }

            get
            {
                // The first read of a delayed row parses the whole stored line and fills every
                // column field, not only RankNum.
                if (!mIsInit)
                {
                    Init();
                }

                return m_RankNum;
            }
        }

        /// <summary>
        /// SeasonId
        /// 排名奖励表格-SeasonId
        /// </summary>
        public int SeasonId
        {
            set { m_SeasonId = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SeasonId;
            }
        }

        /// <summary>
        /// RankMin
        /// 排名奖励表格-RankMin
        /// </summary>
        public int RankMin
        {
            set { m_RankMin = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RankMin;
            }
        }

        /// <summary>
        /// RankMax
        /// 排名奖励表格-RankMax
        /// </summary>
        public int RankMax
        {
            set { m_RankMax = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RankMax;
            }
        }

        /// <summary>
        /// ItemIdList
        /// 排名奖励表格-ItemIdList
        /// </summary>
        public List<int> ItemIdList
        {
            set { m_ItemIdList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the list object itself, so a caller's changes to it are seen by later
                // readers of this row.
                return m_ItemIdList;
            }
        }

        /// <summary>
        /// ItemNumList
        /// 排名奖励表格-ItemNumList
        /// </summary>
        public List<int> ItemNumList
        {
            set { m_ItemNumList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemNumList;
            }
        }

        /// <summary>
        /// 把从数据表读到的数据填充实体
        /// </summary>
        /// <param name="dataRow">从数据表读的行数据</param>
        public void Load(string dataRow)
        {
            // Checked on each call, so the mode in force when Load runs decides whether parsing
            // happens now or on the first property access.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // The ID is the text before the first tab, so a line beginning with 12 and a tab
                // gives ID 12. A line with no tab makes IndexOf return -1, and Substring then
                // throws ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                // mIsInit stays false here, which is what sends the first getter into Init.
                return;
            }

            string[] elementList;
            elementList = dataRow.Split('\t');
            // Int32.Parse throws FormatException for text that is not a whole number and
            // OverflowException for values past the int range. A line with fewer than 21 columns
            // throws IndexOutOfRangeException below.
            m_ID = Int32.Parse(elementList[0]);
                m_RankNum = elementList[1];
                m_SeasonId = Int32.Parse(elementList[2]);
                m_RankMin = Int32.Parse(elementList[3]);
                m_RankMax = Int32.Parse(elementList[4]);
                // Columns 5 to 12 fill ItemIdList in order. Add appends without clearing, so each
                // list holds eight entries only when the instance is parsed once.
                m_ItemIdList.Add(Int32.Parse(elementList[5]));
                m_ItemIdList.Add(Int32.Parse(elementList[6]));
                m_ItemIdList.Add(Int32.Parse(elementList[7]));
                m_ItemIdList.Add(Int32.Parse(elementList[8]));
                m_ItemIdList.Add(Int32.Parse(elementList[9]));
                m_ItemIdList.Add(Int32.Parse(elementList[10]));
                m_ItemIdList.Add(Int32.Parse(elementList[11]));
                m_ItemIdList.Add(Int32.Parse(elementList[12]));
                // Columns 13 to 20 fill ItemNumList, so entry i here and entry i of ItemIdList
                // come from columns 13+i and 5+i. For i = 2 those are columns 15 and 7.
                m_ItemNumList.Add(Int32.Parse(elementList[13]));
                m_ItemNumList.Add(Int32.Parse(elementList[14]));
                m_ItemNumList.Add(Int32.Parse(elementList[15]));
                m_ItemNumList.Add(Int32.Parse(elementList[16]));
                m_ItemNumList.Add(Int32.Parse(elementList[17]));
                m_ItemNumList.Add(Int32.Parse(elementList[18]));
                m_ItemNumList.Add(Int32.Parse(elementList[19]));
                m_ItemNumList.Add(Int32.Parse(elementList[20]));
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Reads ID, which never calls Init, so the key is available without parsing a delayed
            // row.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Needs the line kept by a delayed Load. If Load never ran, the split yields one
            // element and reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                // Starts at column 1 because Load already took the ID from column 0. These
                // positions must match the ones in Load's non-delayed path.
                m_RankNum = elementList[1];
                m_SeasonId = Int32.Parse(elementList[2]);
                m_RankMin = Int32.Parse(elementList[3]);
                m_RankMax = Int32.Parse(elementList[4]);
                m_ItemIdList.Add(Int32.Parse(elementList[5]));
                m_ItemIdList.Add(Int32.Parse(elementList[6]));
                m_ItemIdList.Add(Int32.Parse(elementList[7]));
                m_ItemIdList.Add(Int32.Parse(elementList[8]));
                m_ItemIdList.Add(Int32.Parse(elementList[9]));
                m_ItemIdList.Add(Int32.Parse(elementList[10]));
                m_ItemIdList.Add(Int32.Parse(elementList[11]));
                m_ItemIdList.Add(Int32.Parse(elementList[12]));
                m_ItemNumList.Add(Int32.Parse(elementList[13]));
                m_ItemNumList.Add(Int32.Parse(elementList[14]));
                m_ItemNumList.Add(Int32.Parse(elementList[15]));
                m_ItemNumList.Add(Int32.Parse(elementList[16]));
                m_ItemNumList.Add(Int32.Parse(elementList[17]));
                m_ItemNumList.Add(Int32.Parse(elementList[18]));
                m_ItemNumList.Add(Int32.Parse(elementList[19]));
                m_ItemNumList.Add(Int32.Parse(elementList[20]));
            mIsInit = true;
            // Releases the raw line. With mIsInit now true, Init is not reached again.
            dataRow = string.Empty;
        }
    }
}
