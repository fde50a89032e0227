/*
 * Holds one row of seven tab-separated integer columns: an ID followed by three attribute id/value
 * pairs. In delay mode Load keeps the text and parses only ID. The list getters call Init on first
 * read, which fills the lists from columns 1 to 6 and clears the text. Both paths append to lists
 * created with the object.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieYuanSuit : IDataUnit
    {
        #region 构造函数

       

        #endregion

        #region 属性

        private int m_ID;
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
        /// Appended to during loading, so one load leaves three entries. The getter returns this
        /// list itself.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;
            }
        }

        private List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
        }

        private bool mIsInit = false;

        #endregion

        #region 加载

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // ID is the text before the first tab; for "4\t1\t10\t...", ID is 4.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The full parse needs seven integer columns; a shorter row throws
            // IndexOutOfRangeException.
            string[] row = dataRow.Split('\t');

            m_ID = int.Parse(row[0]);
            // Columns 1 to 6 alternate id and value: 1, 10, 2, 20, 3, 30 give AttrIdList [1, 2, 3]
            // and AttrValueList [10, 20, 30].
            m_AttrIdList.Add(int.Parse(row[1]));
            m_AttrValueList.Add(int.Parse(row[2]));
            m_AttrIdList.Add(int.Parse(row[3]));
            m_AttrValueList.Add(int.Parse(row[4]));
            m_AttrIdList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] row = dataRow.Split('\t');

            // Same layout without column 0; the text is cleared once both lists are filled.
            m_AttrIdList.Add(int.Parse(row[1]));
            m_AttrValueList.Add(int.Parse(row[2]));
            m_AttrIdList.Add(int.Parse(row[3]));
            m_AttrValueList.Add(int.Parse(row[4]));
            m_AttrIdList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JieYuanSuitProvider : DataInstance<Tab_JieYuanSuit>
    {
        
    }
}
