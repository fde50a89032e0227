/*
 * Holds one tab-separated row of 22 columns: the ID in column 0, a single PriceType in column 2,
 * and ten count/price pairs spread over the other columns into CountMaxList and PriceList. Load
 * parses the row at once, or with DataProvider.IsDelayLoad keeps the text and parses only the ID
 * until a getter's first read runs Init. The two lists are filled in step, so entry k of one goes
 * with entry k of the other.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_ShopManualRefreshPrice : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// Gets columns 1, 4, 6, 8 and so on up to 20, ten entries in all; the first one comes
        /// before PriceType.
        /// </summary>
        private List<int> m_CountMaxList = new List<int>();
        public List<int> CountMaxList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CountMaxList; 
            }
            set { m_CountMaxList = value; }
        }
        private int m_PriceType;
        public int PriceType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PriceType; 
            }
            set { m_PriceType = value; }
        }
        /// <summary>
        /// Gets columns 3, 5, 7 and so on up to 21, ten entries in all; PriceList[0] (column 3)
        /// pairs with CountMaxList[0] (column 1), and PriceList[1] (column 5) with CountMaxList[1]
        /// (column 4).
        /// </summary>
        private List<int> m_PriceList = new List<int>();
        public List<int> PriceList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PriceList; 
            }
            set { m_PriceList = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses just the leading ID; the row must contain a tab, or Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            string[] ss = dataRow.Split('\t');

            m_ID = Convert.ToInt32(ss[0]);
            // The appends alternate between the two lists, so the column layout is not a simple
            // range; a row needs 22 columns, or the first missing index throws.
            m_CountMaxList.Add(Convert.ToInt32(ss[1]));
            // PriceType sits between the first count and the first price, which is why neither
            // list reads column 2.
            m_PriceType = Convert.ToInt32(ss[2]);
            m_PriceList.Add(Convert.ToInt32(ss[3]));
            m_CountMaxList.Add(Convert.ToInt32(ss[4]));
            m_PriceList.Add(Convert.ToInt32(ss[5]));
            m_CountMaxList.Add(Convert.ToInt32(ss[6]));
            m_PriceList.Add(Convert.ToInt32(ss[7]));
            m_CountMaxList.Add(Convert.ToInt32(ss[8]));
            m_PriceList.Add(Convert.ToInt32(ss[9]));
            m_CountMaxList.Add(Convert.ToInt32(ss[10]));
            m_PriceList.Add(Convert.ToInt32(ss[11]));
            m_CountMaxList.Add(Convert.ToInt32(ss[12]));
            m_PriceList.Add(Convert.ToInt32(ss[13]));
            m_CountMaxList.Add(Convert.ToInt32(ss[14]));
            m_PriceList.Add(Convert.ToInt32(ss[15]));
            m_CountMaxList.Add(Convert.ToInt32(ss[16]));
            m_PriceList.Add(Convert.ToInt32(ss[17]));
            m_CountMaxList.Add(Convert.ToInt32(ss[18]));
            m_PriceList.Add(Convert.ToInt32(ss[19]));
            m_CountMaxList.Add(Convert.ToInt32(ss[20]));
            m_PriceList.Add(Convert.ToInt32(ss[21]));

            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }
        //下面的方式只是在用到该数据的时候才去解析该条数据，这样可以减少在进入游戏时加载所占用的时间

        private bool mIsInit = false;

        private string dataRow = string.Empty;

        private void Init()
        {
            // Uses the same interleaved order as Load, so either path builds the same pairs.
            string[] ss = this.dataRow.Split('\t');
            
            m_CountMaxList.Add(Convert.ToInt32(ss[1]));
            m_PriceType = Convert.ToInt32(ss[2]);
            m_PriceList.Add(Convert.ToInt32(ss[3]));
            m_CountMaxList.Add(Convert.ToInt32(ss[4]));
            m_PriceList.Add(Convert.ToInt32(ss[5]));
            m_CountMaxList.Add(Convert.ToInt32(ss[6]));
            m_PriceList.Add(Convert.ToInt32(ss[7]));
            m_CountMaxList.Add(Convert.ToInt32(ss[8]));
            m_PriceList.Add(Convert.ToInt32(ss[9]));
            m_CountMaxList.Add(Convert.ToInt32(ss[10]));
            m_PriceList.Add(Convert.ToInt32(ss[11]));
            m_CountMaxList.Add(Convert.ToInt32(ss[12]));
            m_PriceList.Add(Convert.ToInt32(ss[13]));
            m_CountMaxList.Add(Convert.ToInt32(ss[14]));
            m_PriceList.Add(Convert.ToInt32(ss[15]));
            m_CountMaxList.Add(Convert.ToInt32(ss[16]));
            m_PriceList.Add(Convert.ToInt32(ss[17]));
            m_CountMaxList.Add(Convert.ToInt32(ss[18]));
            m_PriceList.Add(Convert.ToInt32(ss[19]));
            m_CountMaxList.Add(Convert.ToInt32(ss[20]));
            m_PriceList.Add(Convert.ToInt32(ss[21]));

            this.mIsInit = true;
            this.dataRow = string.Empty;
        }

    }

}
