/*
 * Holds one tab-separated row whose column 0 is the ID and whose columns 1 to 9 are nine integers
 * kept in RechargeList in column order. Load parses it all at once, or under
 * DataProvider.IsDelayLoad keeps the raw text and parses only the ID until the first RechargeList
 * read calls Init.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_SYHJingXiShiKeBase : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// Indexes 0 to 8 correspond to columns 1 to 9; entries are appended, not replaced.
        /// </summary>
        private List<int> m_RechargeList = new List<int>();
        public List<int> RechargeList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RechargeList; 
            }
            set { m_RechargeList = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only up to the first tab, so the rest of the row stays unparsed until it
                // is needed.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            string[] ss = dataRow.Split('\t');

            m_ID = Convert.ToInt32(ss[0]);
            m_RechargeList.Add(Convert.ToInt32(ss[1]));
            m_RechargeList.Add(Convert.ToInt32(ss[2]));
            m_RechargeList.Add(Convert.ToInt32(ss[3]));
            m_RechargeList.Add(Convert.ToInt32(ss[4]));
            m_RechargeList.Add(Convert.ToInt32(ss[5]));
            m_RechargeList.Add(Convert.ToInt32(ss[6]));
            m_RechargeList.Add(Convert.ToInt32(ss[7]));
            m_RechargeList.Add(Convert.ToInt32(ss[8]));
            m_RechargeList.Add(Convert.ToInt32(ss[9]));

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
            // A stored row needs at least ten columns; a shorter one throws
            // IndexOutOfRangeException at the first missing index.
            string[] ss = this.dataRow.Split('\t');
            
            m_RechargeList.Add(Convert.ToInt32(ss[1]));
            m_RechargeList.Add(Convert.ToInt32(ss[2]));
            m_RechargeList.Add(Convert.ToInt32(ss[3]));
            m_RechargeList.Add(Convert.ToInt32(ss[4]));
            m_RechargeList.Add(Convert.ToInt32(ss[5]));
            m_RechargeList.Add(Convert.ToInt32(ss[6]));
            m_RechargeList.Add(Convert.ToInt32(ss[7]));
            m_RechargeList.Add(Convert.ToInt32(ss[8]));
            m_RechargeList.Add(Convert.ToInt32(ss[9]));

            this.mIsInit = true;
            // Dropping the text after parsing frees it, and mIsInit stops a second parse.
            this.dataRow = string.Empty;
        }

    }

}
