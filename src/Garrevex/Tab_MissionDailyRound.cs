/*
 * Stores one row holding an int Id, a DropListID and twenty group values from columns 2 through
 * 21. Load parses all of them at once. When DataProvider.IsDelayLoad is true, it records only Id
 * and keeps the raw row until DropListID or GroupList is first read. Init then does the same
 * parsing and releases the row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MissionDailyRound : IDataUnit
    {
        private int m_Id;
        public int Id
        {
           set
           {
              m_Id = value;
           }
           get
           {
              return m_Id;
           }
        }
        
        private int m_DropListID;
        public int DropListID
        {
            set
            {
                m_DropListID = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropListID;
            }
        }
        
        /// <summary>
        /// GroupList[i] holds column i+2, so GroupList[0] is column 2 and GroupList[19] is column
        /// 21. After one parse the list has twenty entries.
        /// </summary>
        private List<int> m_GroupList = new List<int>();
        /// <summary>
        /// In delayed mode, replacing the list through the setter before the first read does not
        /// stop Init from appending twenty values to the new list.
        /// </summary>
        public List<int> GroupList
        {
            set
            {
                m_GroupList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GroupList;
            }
        }
        #region 函数

        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// Expects a tab-separated row of at least twenty-two columns. Id is read first in both
        /// branches, so GetId works before any lazy parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The row is kept whole rather than split, so the cost of Split and twenty-one
                // int.Parse calls moves to the first property read.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                // Column 1 is DropListID; column 0 has already been used for Id.
                m_DropListID = int.Parse(dataRowSplit[1]);
                m_GroupList.Add(int.Parse(dataRowSplit[2]));
                m_GroupList.Add(int.Parse(dataRowSplit[3]));
                m_GroupList.Add(int.Parse(dataRowSplit[4]));
                m_GroupList.Add(int.Parse(dataRowSplit[5]));
                m_GroupList.Add(int.Parse(dataRowSplit[6]));
                m_GroupList.Add(int.Parse(dataRowSplit[7]));
                m_GroupList.Add(int.Parse(dataRowSplit[8]));
                m_GroupList.Add(int.Parse(dataRowSplit[9]));
                m_GroupList.Add(int.Parse(dataRowSplit[10]));
                m_GroupList.Add(int.Parse(dataRowSplit[11]));
                m_GroupList.Add(int.Parse(dataRowSplit[12]));
                m_GroupList.Add(int.Parse(dataRowSplit[13]));
                m_GroupList.Add(int.Parse(dataRowSplit[14]));
                m_GroupList.Add(int.Parse(dataRowSplit[15]));
                m_GroupList.Add(int.Parse(dataRowSplit[16]));
                m_GroupList.Add(int.Parse(dataRowSplit[17]));
                m_GroupList.Add(int.Parse(dataRowSplit[18]));
                m_GroupList.Add(int.Parse(dataRowSplit[19]));
                // Column 21 is the final group cell. With fewer columns the indexer throws
                // IndexOutOfRangeException, leaving the list holding only the groups read before
                // the throw.
                m_GroupList.Add(int.Parse(dataRowSplit[20]));
                m_GroupList.Add(int.Parse(dataRowSplit[21]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            // Called only while mIsInit is false. It repeats the column mapping of the eager
            // branch, which must stay identical to it.
            string[] dataRowSplit = dataRow.Split('\t');
            m_DropListID = int.Parse(dataRowSplit[1]);
            m_GroupList.Add(int.Parse(dataRowSplit[2]));
            m_GroupList.Add(int.Parse(dataRowSplit[3]));
            m_GroupList.Add(int.Parse(dataRowSplit[4]));
            m_GroupList.Add(int.Parse(dataRowSplit[5]));
            m_GroupList.Add(int.Parse(dataRowSplit[6]));
            m_GroupList.Add(int.Parse(dataRowSplit[7]));
            m_GroupList.Add(int.Parse(dataRowSplit[8]));
            m_GroupList.Add(int.Parse(dataRowSplit[9]));
            m_GroupList.Add(int.Parse(dataRowSplit[10]));
            m_GroupList.Add(int.Parse(dataRowSplit[11]));
            m_GroupList.Add(int.Parse(dataRowSplit[12]));
            m_GroupList.Add(int.Parse(dataRowSplit[13]));
            m_GroupList.Add(int.Parse(dataRowSplit[14]));
            m_GroupList.Add(int.Parse(dataRowSplit[15]));
            m_GroupList.Add(int.Parse(dataRowSplit[16]));
            m_GroupList.Add(int.Parse(dataRowSplit[17]));
            m_GroupList.Add(int.Parse(dataRowSplit[18]));
            m_GroupList.Add(int.Parse(dataRowSplit[19]));
            m_GroupList.Add(int.Parse(dataRowSplit[20]));
            m_GroupList.Add(int.Parse(dataRowSplit[21]));
            mIsInit = true;
            // Releases the row after parsing; once mIsInit is true, no getter calls Init again.
            dataRow = string.Empty;
        }
        #endregion
    }
}
