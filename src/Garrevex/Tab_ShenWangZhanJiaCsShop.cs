/*
 * Holds one row of a tab-separated data table: an ID and four three-entry integer lists, ItemList,
 * PriceList, CcurPriceList and MoneyTypeList. Load parses every column at once, or under
 * DataProvider.IsDelayLoad keeps the line and parses only the ID. In the delayed case, the first
 * get of any list calls Init, which parses the kept line, sets mIsInit and drops the line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaCsShop),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaCsShop : IDataUnit
    {
        /// <summary>
        /// 战甲赛兑换表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 战甲赛兑换表-ItemList
        /// </summary>
        private List<int> m_ItemList = new List<int>();

        /// <summary>
        /// 战甲赛兑换表-PriceList
        /// </summary>
        private List<int> m_PriceList = new List<int>();

        /// <summary>
        /// 战甲赛兑换表-CcurPriceList
        /// </summary>
        private List<int> m_CcurPriceList = new List<int>();

        /// <summary>
        /// 战甲赛兑换表-MoneyTypeList
        /// </summary>
        private List<int> m_MoneyTypeList = new List<int>();

        /// <summary>
        /// True once the lists have been filled. The ID getter ignores it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Line kept by a delayed Load until Init parses and clears it.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 战甲赛兑换表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            // Never calls Init, since Load always parses the ID column.
            get { return m_ID; }
        }

        /// <summary>
        /// ItemList
        /// 战甲赛兑换表-ItemList
        /// </summary>
        public List<int> ItemList
        {
            set { m_ItemList = value; }

            get
            {
                // A single Init call fills all four lists, so reading any one list parses the
                // others too.
                if (!mIsInit)
                {
                    Init();
                }

                // Returns the stored list itself, so a caller that modifies it changes this row's
                // data.
                return m_ItemList;
            }
        }

        /// <summary>
        /// PriceList
        /// 战甲赛兑换表-PriceList
        /// </summary>
        public List<int> PriceList
        {
            set { m_PriceList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PriceList;
            }
        }

        /// <summary>
        /// CcurPriceList
        /// 战甲赛兑换表-CcurPriceList
        /// </summary>
        public List<int> CcurPriceList
        {
            set { m_CcurPriceList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CcurPriceList;
            }
        }

        /// <summary>
        /// MoneyTypeList
        /// 战甲赛兑换表-MoneyTypeList
        /// </summary>
        public List<int> MoneyTypeList
        {
            set { m_MoneyTypeList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MoneyTypeList;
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

                // The ID is the text before the first tab. Without a tab, IndexOf gives -1 and
                // Substring throws ArgumentOutOfRangeException. Non-numeric text makes Int32.Parse
                // throw FormatException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                // Leaves mIsInit false so the first list read runs Init.
                return;
            }

            string[] elementList;
            // Needs at least 13 columns. Fewer makes the indexing below throw
            // IndexOutOfRangeException, while extra columns are ignored.
            elementList = dataRow.Split('\t');
            m_ID = Int32.Parse(elementList[0]);
                // Each list takes three consecutive columns, so entry i comes from column 1+i in
                // ItemList, 4+i in PriceList, 7+i in CcurPriceList and 10+i in MoneyTypeList. For
                // i = 1 those are columns 2, 5, 8 and 11.
                m_ItemList.Add(Int32.Parse(elementList[1]));
                m_ItemList.Add(Int32.Parse(elementList[2]));
                m_ItemList.Add(Int32.Parse(elementList[3]));
                m_PriceList.Add(Int32.Parse(elementList[4]));
                m_PriceList.Add(Int32.Parse(elementList[5]));
                m_PriceList.Add(Int32.Parse(elementList[6]));
                m_CcurPriceList.Add(Int32.Parse(elementList[7]));
                m_CcurPriceList.Add(Int32.Parse(elementList[8]));
                m_CcurPriceList.Add(Int32.Parse(elementList[9]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[10]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[11]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[12]));
            // The lists are appended to, not cleared, so a second non-delayed Load on the same
            // instance leaves six entries in each list.
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Uses ID, so no parse of a delayed row happens.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Parses the line kept by Load. If Load never ran, the split yields one element and
            // reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                // Column 0 is skipped because Load already set the ID from it.
                m_ItemList.Add(Int32.Parse(elementList[1]));
                m_ItemList.Add(Int32.Parse(elementList[2]));
                m_ItemList.Add(Int32.Parse(elementList[3]));
                m_PriceList.Add(Int32.Parse(elementList[4]));
                m_PriceList.Add(Int32.Parse(elementList[5]));
                m_PriceList.Add(Int32.Parse(elementList[6]));
                m_CcurPriceList.Add(Int32.Parse(elementList[7]));
                m_CcurPriceList.Add(Int32.Parse(elementList[8]));
                m_CcurPriceList.Add(Int32.Parse(elementList[9]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[10]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[11]));
                m_MoneyTypeList.Add(Int32.Parse(elementList[12]));
            mIsInit = true;
            // Drops the raw line after its values are stored.
            dataRow = string.Empty;
        }
    }
}
