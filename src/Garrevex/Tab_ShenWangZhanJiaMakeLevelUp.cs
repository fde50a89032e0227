/*
 * Holds one row of a 14-column tab-separated data table: ID, Exp, CostMakeExp, MakeExp and five
 * attribute id and value pairs. Load parses all columns at once unless DataProvider.IsDelayLoad is
 * set. In that case it keeps the line and parses only the ID, and the first get of another
 * property runs Init, which parses the line, sets mIsInit and clears it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaMakeLevelUp),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaMakeLevelUp : IDataUnit
    {
        /// <summary>
        /// 修指队升级属性表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 修指队升级属性表-Exp
        /// </summary>
        private int m_Exp;

        /// <summary>
        /// 修指队升级属性表-CostMakeExp
        /// </summary>
        private int m_CostMakeExp;

        /// <summary>
        /// 修指队升级属性表-MakeExp
        /// </summary>
        private int m_MakeExp;

        /// <summary>
        /// 修指队升级属性表-AttrIdList
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        /// <summary>
        /// 修指队升级属性表-AttrValueList
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();

        /// <summary>
        /// Guards the deferred parse. The ID getter does not consult it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Raw line kept between a delayed Load and Init.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 修指队升级属性表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            get { return m_ID; }
        }

        /// <summary>
        /// Exp
        /// 修指队升级属性表-Exp
        /// </summary>
        public int Exp
        {
            set { m_Exp = value; }

            get
            {
                // Any non-ID getter triggers the full parse, so reading Exp also fills both lists.
                if (!mIsInit)
                {
                    Init();
                }

                return m_Exp;
            }
        }

        /// <summary>
        /// CostMakeExp
        /// 修指队升级属性表-CostMakeExp
        /// </summary>
        public int CostMakeExp
        {
            set { m_CostMakeExp = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostMakeExp;
            }
        }

        /// <summary>
        /// MakeExp
        /// 修指队升级属性表-MakeExp
        /// </summary>
        public int MakeExp
        {
            set { m_MakeExp = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MakeExp;
            }
        }

        /// <summary>
        /// AttrIdList
        /// 修指队升级属性表-AttrIdList
        /// </summary>
        public List<int> AttrIdList
        {
            set { m_AttrIdList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the live list, so changes made by a caller stay in this row.
                return m_AttrIdList;
            }
        }

        /// <summary>
        /// AttrValueList
        /// 修指队升级属性表-AttrValueList
        /// </summary>
        public List<int> AttrValueList
        {
            set { m_AttrValueList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueList;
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

                // The ID is the text before the first tab. A line without a tab makes Substring
                // throw, and non-numeric text makes Int32.Parse throw FormatException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                return;
            }

            string[] elementList;
            // Fewer than 14 columns makes the indexing below throw IndexOutOfRangeException. Extra
            // columns are ignored.
            elementList = dataRow.Split('\t');
            m_ID = Int32.Parse(elementList[0]);
                m_Exp = Int32.Parse(elementList[1]);
                m_CostMakeExp = Int32.Parse(elementList[2]);
                m_MakeExp = Int32.Parse(elementList[3]);
                // Columns 4 to 13 alternate id and value, so pair i comes from columns 4+2i and
                // 5+2i. The last pair, i = 4, uses columns 12 and 13.
                m_AttrIdList.Add(Int32.Parse(elementList[4]));
                m_AttrValueList.Add(Int32.Parse(elementList[5]));
                m_AttrIdList.Add(Int32.Parse(elementList[6]));
                m_AttrValueList.Add(Int32.Parse(elementList[7]));
                m_AttrIdList.Add(Int32.Parse(elementList[8]));
                m_AttrValueList.Add(Int32.Parse(elementList[9]));
                m_AttrIdList.Add(Int32.Parse(elementList[10]));
                m_AttrValueList.Add(Int32.Parse(elementList[11]));
                m_AttrIdList.Add(Int32.Parse(elementList[12]));
                m_AttrValueList.Add(Int32.Parse(elementList[13]));
            // The lists are appended to, so the five-entries-each count holds only for a single
            // parse per instance.
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Goes through ID, so a delayed row is not parsed.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Parses the line from a delayed Load. Without one, the split gives a single element
            // and reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                // Column 0 is skipped since Load already set the ID. The indexes must match those
                // in Load.
                m_Exp = Int32.Parse(elementList[1]);
                m_CostMakeExp = Int32.Parse(elementList[2]);
                m_MakeExp = Int32.Parse(elementList[3]);
                m_AttrIdList.Add(Int32.Parse(elementList[4]));
                m_AttrValueList.Add(Int32.Parse(elementList[5]));
                m_AttrIdList.Add(Int32.Parse(elementList[6]));
                m_AttrValueList.Add(Int32.Parse(elementList[7]));
                m_AttrIdList.Add(Int32.Parse(elementList[8]));
                m_AttrValueList.Add(Int32.Parse(elementList[9]));
                m_AttrIdList.Add(Int32.Parse(elementList[10]));
                m_AttrValueList.Add(Int32.Parse(elementList[11]));
                m_AttrIdList.Add(Int32.Parse(elementList[12]));
                m_AttrValueList.Add(Int32.Parse(elementList[13]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
