/*
 * Holds one row of a five-column tab-separated data table: ID, RMBId, Value, AddLevel and TitleId,
 * all integers. Under DataProvider.IsDelayLoad, Load keeps the line and parses only the ID, and
 * the first read of another property runs Init to parse the rest. Otherwise Load parses all five
 * at once.
 */
using System;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaPaintingPay),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingPay : IDataUnit
    {
        /// <summary>
        /// 修指队礼包表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 修指队礼包表-RMBId
        /// </summary>
        private int m_RMBId;

        /// <summary>
        /// 修指队礼包表-Value
        /// </summary>
        private int m_Value;

        /// <summary>
        /// 修指队礼包表-AddLevel
        /// </summary>
        private int m_AddLevel;

        /// <summary>
        /// 修指队礼包表-TitleId
        /// </summary>
        private int m_TitleId;

        /// <summary>
        /// True once the four non-ID fields are set.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 修指队礼包表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            // Load always sets the ID, so there is no Init call here.
            get { return m_ID; }
        }

        /// <summary>
        /// RMBId
        /// 修指队礼包表-RMBId
        /// </summary>
        public int RMBId
        {
            set { m_RMBId = value; }

            get
            {
                // A single Init call fills RMBId, Value, AddLevel and TitleId together.
                if (!mIsInit)
                {
                    Init();
                }

                return m_RMBId;
            }
        }

        /// <summary>
        /// Value
        /// 修指队礼包表-Value
        /// </summary>
        public int Value
        {
            set { m_Value = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Value;
            }
        }

        /// <summary>
        /// AddLevel
        /// 修指队礼包表-AddLevel
        /// </summary>
        public int AddLevel
        {
            set { m_AddLevel = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AddLevel;
            }
        }

        /// <summary>
        /// TitleId
        /// 修指队礼包表-TitleId
        /// </summary>
        public int TitleId
        {
            set { m_TitleId = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_TitleId;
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

                // The ID is the text up to the first tab. Without a tab, Substring throws
                // ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                return;
            }

            string[] elementList;
            // Needs five columns, and fewer throws IndexOutOfRangeException below. Any non-integer
            // column makes Int32.Parse throw FormatException or OverflowException.
            elementList = dataRow.Split('\t');
            m_ID = Int32.Parse(elementList[0]);
                m_RMBId = Int32.Parse(elementList[1]);
                m_Value = Int32.Parse(elementList[2]);
                m_AddLevel = Int32.Parse(elementList[3]);
                m_TitleId = Int32.Parse(elementList[4]);
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Parses the line kept by a delayed Load, skipping column 0 because the ID is already
            // set.
            elementList = dataRow.Split('\t');
                m_RMBId = Int32.Parse(elementList[1]);
                m_Value = Int32.Parse(elementList[2]);
                m_AddLevel = Int32.Parse(elementList[3]);
                m_TitleId = Int32.Parse(elementList[4]);
            mIsInit = true;
            // Drops the line once it has been parsed.
            dataRow = string.Empty;
        }
    }
}
