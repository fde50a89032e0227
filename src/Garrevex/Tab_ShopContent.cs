/*
 * Holds one tab-separated row of 63 columns: an integer ID in column 0, a text Name in column 1,
 * and 61 integers in columns 2 to 62 collected into GoodList. Load either parses the whole row or,
 * while DataProvider.IsDelayLoad is set, stores the raw text and parses only the ID. The first
 * read of Name or GoodList runs Init, which parses both together and empties the stored text, so
 * later reads return the cached fields. GetId uses the eagerly parsed ID and never causes a parse.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_ShopContent : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// No initializer sets this, so it stays null until the row is parsed.
        /// </summary>
        private string m_Name;
        public string Name
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Name is the raw cell text, taken as is without trimming or conversion, so an
                // empty cell gives an empty string.
                return m_Name; 
            }
            set { m_Name = value; }
        }
        /// <summary>
        /// Ends with 61 entries, with GoodList[i] coming from column i + 2; for example,
        /// GoodList[0] is column 2 and GoodList[60] is column 62.
        /// </summary>
        private List<int> m_GoodList = new List<int>();
        public List<int> GoodList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                // The list returned is the stored instance, so edits by a caller stay in this row.
                return m_GoodList; 
            }
            set { m_GoodList = value; }
        }


        /// <summary>
        /// Expects at least 63 tab-separated columns; extra trailing columns are not read.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading ID cell is parsed here; a row without any tab throws from
                // Substring because IndexOf returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            // Split keeps empty cells, so two adjacent tabs produce an empty entry that
            // Convert.ToInt32 then rejects with FormatException.
            string[] ss = dataRow.Split('\t');

            m_ID = Convert.ToInt32(ss[0]);
            // Unlike the other columns, Name is stored without parsing, so any text is accepted
            // here.
            m_Name = ss[1];
            // The 61 appends run in column order; a row that ends before column 62 throws
            // IndexOutOfRangeException partway through, with GoodList partly filled.
            m_GoodList.Add(Convert.ToInt32(ss[2]));
            m_GoodList.Add(Convert.ToInt32(ss[3]));
            m_GoodList.Add(Convert.ToInt32(ss[4]));
            m_GoodList.Add(Convert.ToInt32(ss[5]));
            m_GoodList.Add(Convert.ToInt32(ss[6]));
            m_GoodList.Add(Convert.ToInt32(ss[7]));
            m_GoodList.Add(Convert.ToInt32(ss[8]));
            m_GoodList.Add(Convert.ToInt32(ss[9]));
            m_GoodList.Add(Convert.ToInt32(ss[10]));
            m_GoodList.Add(Convert.ToInt32(ss[11]));
            m_GoodList.Add(Convert.ToInt32(ss[12]));
            m_GoodList.Add(Convert.ToInt32(ss[13]));
            m_GoodList.Add(Convert.ToInt32(ss[14]));
            m_GoodList.Add(Convert.ToInt32(ss[15]));
            m_GoodList.Add(Convert.ToInt32(ss[16]));
            m_GoodList.Add(Convert.ToInt32(ss[17]));
            m_GoodList.Add(Convert.ToInt32(ss[18]));
            m_GoodList.Add(Convert.ToInt32(ss[19]));
            m_GoodList.Add(Convert.ToInt32(ss[20]));
            m_GoodList.Add(Convert.ToInt32(ss[21]));
            m_GoodList.Add(Convert.ToInt32(ss[22]));
            m_GoodList.Add(Convert.ToInt32(ss[23]));
            m_GoodList.Add(Convert.ToInt32(ss[24]));
            m_GoodList.Add(Convert.ToInt32(ss[25]));
            m_GoodList.Add(Convert.ToInt32(ss[26]));
            m_GoodList.Add(Convert.ToInt32(ss[27]));
            m_GoodList.Add(Convert.ToInt32(ss[28]));
            m_GoodList.Add(Convert.ToInt32(ss[29]));
            m_GoodList.Add(Convert.ToInt32(ss[30]));
            m_GoodList.Add(Convert.ToInt32(ss[31]));
            m_GoodList.Add(Convert.ToInt32(ss[32]));
            m_GoodList.Add(Convert.ToInt32(ss[33]));
            m_GoodList.Add(Convert.ToInt32(ss[34]));
            m_GoodList.Add(Convert.ToInt32(ss[35]));
            m_GoodList.Add(Convert.ToInt32(ss[36]));
            m_GoodList.Add(Convert.ToInt32(ss[37]));
            m_GoodList.Add(Convert.ToInt32(ss[38]));
            m_GoodList.Add(Convert.ToInt32(ss[39]));
            m_GoodList.Add(Convert.ToInt32(ss[40]));
            m_GoodList.Add(Convert.ToInt32(ss[41]));
            m_GoodList.Add(Convert.ToInt32(ss[42]));
            m_GoodList.Add(Convert.ToInt32(ss[43]));
            m_GoodList.Add(Convert.ToInt32(ss[44]));
            m_GoodList.Add(Convert.ToInt32(ss[45]));
            m_GoodList.Add(Convert.ToInt32(ss[46]));
            m_GoodList.Add(Convert.ToInt32(ss[47]));
            m_GoodList.Add(Convert.ToInt32(ss[48]));
            m_GoodList.Add(Convert.ToInt32(ss[49]));
            m_GoodList.Add(Convert.ToInt32(ss[50]));
            m_GoodList.Add(Convert.ToInt32(ss[51]));
            m_GoodList.Add(Convert.ToInt32(ss[52]));
            m_GoodList.Add(Convert.ToInt32(ss[53]));
            m_GoodList.Add(Convert.ToInt32(ss[54]));
            m_GoodList.Add(Convert.ToInt32(ss[55]));
            m_GoodList.Add(Convert.ToInt32(ss[56]));
            m_GoodList.Add(Convert.ToInt32(ss[57]));
            m_GoodList.Add(Convert.ToInt32(ss[58]));
            m_GoodList.Add(Convert.ToInt32(ss[59]));
            m_GoodList.Add(Convert.ToInt32(ss[60]));
            m_GoodList.Add(Convert.ToInt32(ss[61]));
            m_GoodList.Add(Convert.ToInt32(ss[62]));

            // Set only after every column is parsed, so an exception above leaves mIsInit false.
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
            // Re-splits the stored row; index 0 is skipped because Load already set the ID.
            string[] ss = this.dataRow.Split('\t');
            
            // Uses the same column layout as the eager path in Load, so both paths give the same
            // fields.
            m_Name = ss[1];
            m_GoodList.Add(Convert.ToInt32(ss[2]));
            m_GoodList.Add(Convert.ToInt32(ss[3]));
            m_GoodList.Add(Convert.ToInt32(ss[4]));
            m_GoodList.Add(Convert.ToInt32(ss[5]));
            m_GoodList.Add(Convert.ToInt32(ss[6]));
            m_GoodList.Add(Convert.ToInt32(ss[7]));
            m_GoodList.Add(Convert.ToInt32(ss[8]));
            m_GoodList.Add(Convert.ToInt32(ss[9]));
            m_GoodList.Add(Convert.ToInt32(ss[10]));
            m_GoodList.Add(Convert.ToInt32(ss[11]));
            m_GoodList.Add(Convert.ToInt32(ss[12]));
            m_GoodList.Add(Convert.ToInt32(ss[13]));
            m_GoodList.Add(Convert.ToInt32(ss[14]));
            m_GoodList.Add(Convert.ToInt32(ss[15]));
            m_GoodList.Add(Convert.ToInt32(ss[16]));
            m_GoodList.Add(Convert.ToInt32(ss[17]));
            m_GoodList.Add(Convert.ToInt32(ss[18]));
            m_GoodList.Add(Convert.ToInt32(ss[19]));
            m_GoodList.Add(Convert.ToInt32(ss[20]));
            m_GoodList.Add(Convert.ToInt32(ss[21]));
            m_GoodList.Add(Convert.ToInt32(ss[22]));
            m_GoodList.Add(Convert.ToInt32(ss[23]));
            m_GoodList.Add(Convert.ToInt32(ss[24]));
            m_GoodList.Add(Convert.ToInt32(ss[25]));
            m_GoodList.Add(Convert.ToInt32(ss[26]));
            m_GoodList.Add(Convert.ToInt32(ss[27]));
            m_GoodList.Add(Convert.ToInt32(ss[28]));
            m_GoodList.Add(Convert.ToInt32(ss[29]));
            m_GoodList.Add(Convert.ToInt32(ss[30]));
            m_GoodList.Add(Convert.ToInt32(ss[31]));
            m_GoodList.Add(Convert.ToInt32(ss[32]));
            m_GoodList.Add(Convert.ToInt32(ss[33]));
            m_GoodList.Add(Convert.ToInt32(ss[34]));
            m_GoodList.Add(Convert.ToInt32(ss[35]));
            m_GoodList.Add(Convert.ToInt32(ss[36]));
            m_GoodList.Add(Convert.ToInt32(ss[37]));
            m_GoodList.Add(Convert.ToInt32(ss[38]));
            m_GoodList.Add(Convert.ToInt32(ss[39]));
            m_GoodList.Add(Convert.ToInt32(ss[40]));
            m_GoodList.Add(Convert.ToInt32(ss[41]));
            m_GoodList.Add(Convert.ToInt32(ss[42]));
            m_GoodList.Add(Convert.ToInt32(ss[43]));
            m_GoodList.Add(Convert.ToInt32(ss[44]));
            m_GoodList.Add(Convert.ToInt32(ss[45]));
            m_GoodList.Add(Convert.ToInt32(ss[46]));
            m_GoodList.Add(Convert.ToInt32(ss[47]));
            m_GoodList.Add(Convert.ToInt32(ss[48]));
            m_GoodList.Add(Convert.ToInt32(ss[49]));
            m_GoodList.Add(Convert.ToInt32(ss[50]));
            m_GoodList.Add(Convert.ToInt32(ss[51]));
            m_GoodList.Add(Convert.ToInt32(ss[52]));
            m_GoodList.Add(Convert.ToInt32(ss[53]));
            m_GoodList.Add(Convert.ToInt32(ss[54]));
            m_GoodList.Add(Convert.ToInt32(ss[55]));
            m_GoodList.Add(Convert.ToInt32(ss[56]));
            m_GoodList.Add(Convert.ToInt32(ss[57]));
            m_GoodList.Add(Convert.ToInt32(ss[58]));
            m_GoodList.Add(Convert.ToInt32(ss[59]));
            m_GoodList.Add(Convert.ToInt32(ss[60]));
            m_GoodList.Add(Convert.ToInt32(ss[61]));
            m_GoodList.Add(Convert.ToInt32(ss[62]));

            this.mIsInit = true;
            // Clearing the text after the parse releases the long row string, and mIsInit, already
            // true, keeps Init from running against the empty text.
            this.dataRow = string.Empty;
        }

    }

}
