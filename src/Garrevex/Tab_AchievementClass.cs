/*
 * Holds one achievement class row parsed from a tab-separated line: an ID, a point count, a name
 * and a fixed run of sub-class IDs. Load parses everything at once, or under
 * DataProvider.IsDelayLoad keeps the raw line and parses only the ID. In the delayed case, the
 * first read of another property calls Init, which parses the rest. The mIsInit flag and the
 * dataRow field carry the state between those calls.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_AchievementClass : IDataUnit
    {
        #region 对应表格属性

        private int m_ID;
        public int ID
        {
            // Has no Init check because both Load modes set m_ID, so reading ID leaves the row
            // unparsed.
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_CountPoint;
        public int CountPoint
        { 
            get{ if (mIsInit == false){ Init(); } return m_CountPoint; }
            set { m_CountPoint = value; }
        }

        private string m_Name;
        public string Name
        { 
            get{ if (mIsInit == false){ Init(); } return m_Name; }
            set { m_Name = value; }
        }

        private List<int> m_SubClassIDList = new List<int>();
        /// <summary>
        /// Each parse appends 30 entries from columns 3 to 32 in order, so index i holds column i +
        /// 3. Zeros and repeated values are stored as they appear.
        /// </summary>
        public List<int> SubClassIDList
        { 
            get{ if (mIsInit == false){ Init(); } return m_SubClassIDList; }
            set { m_SubClassIDList = value; }
        }
        #endregion

        /// <summary>
        /// Set true by an eager Load or by Init; while it is false, each getter except ID parses
        /// the stored line.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// An eager parse needs at least 33 columns (0 to 32); fewer throw
        /// IndexOutOfRangeException, and non-numeric or out-of-range numbers make int.Parse throw.
        /// A second call appends another 30 sub-class IDs.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "7\t..." gives 7. A line without a
                // tab makes Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // Leaves mIsInit false so the first property read triggers Init.
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_CountPoint = int.Parse(fields[1]);
            m_Name = fields[2];
            m_SubClassIDList.Add(int.Parse(fields[3]));
            m_SubClassIDList.Add(int.Parse(fields[4]));
            m_SubClassIDList.Add(int.Parse(fields[5]));
            m_SubClassIDList.Add(int.Parse(fields[6]));
            m_SubClassIDList.Add(int.Parse(fields[7]));
            m_SubClassIDList.Add(int.Parse(fields[8]));
            m_SubClassIDList.Add(int.Parse(fields[9]));
            m_SubClassIDList.Add(int.Parse(fields[10]));
            m_SubClassIDList.Add(int.Parse(fields[11]));
            m_SubClassIDList.Add(int.Parse(fields[12]));
            m_SubClassIDList.Add(int.Parse(fields[13]));
            m_SubClassIDList.Add(int.Parse(fields[14]));
            m_SubClassIDList.Add(int.Parse(fields[15]));
            m_SubClassIDList.Add(int.Parse(fields[16]));
            m_SubClassIDList.Add(int.Parse(fields[17]));
            m_SubClassIDList.Add(int.Parse(fields[18]));
            m_SubClassIDList.Add(int.Parse(fields[19]));
            m_SubClassIDList.Add(int.Parse(fields[20]));
            m_SubClassIDList.Add(int.Parse(fields[21]));
            m_SubClassIDList.Add(int.Parse(fields[22]));
            m_SubClassIDList.Add(int.Parse(fields[23]));
            m_SubClassIDList.Add(int.Parse(fields[24]));
            m_SubClassIDList.Add(int.Parse(fields[25]));
            m_SubClassIDList.Add(int.Parse(fields[26]));
            m_SubClassIDList.Add(int.Parse(fields[27]));
            m_SubClassIDList.Add(int.Parse(fields[28]));
            m_SubClassIDList.Add(int.Parse(fields[29]));
            m_SubClassIDList.Add(int.Parse(fields[30]));
            m_SubClassIDList.Add(int.Parse(fields[31]));
            m_SubClassIDList.Add(int.Parse(fields[32]));
            mIsInit = true;
        }

        public int GetId()
        {
            // Reads ID, which never calls Init.
            return ID;
        }

        private void Init()
        {
            // If Load was never called, dataRow is empty and fields holds one element, so
            // fields[1] throws IndexOutOfRangeException.
            string[] fields = dataRow.Split('\t');
            // Column 0 is skipped because Load already stored the ID.
            m_CountPoint = int.Parse(fields[1]);
            m_Name = fields[2];
            m_SubClassIDList.Add(int.Parse(fields[3]));
            m_SubClassIDList.Add(int.Parse(fields[4]));
            m_SubClassIDList.Add(int.Parse(fields[5]));
            m_SubClassIDList.Add(int.Parse(fields[6]));
            m_SubClassIDList.Add(int.Parse(fields[7]));
            m_SubClassIDList.Add(int.Parse(fields[8]));
            m_SubClassIDList.Add(int.Parse(fields[9]));
            m_SubClassIDList.Add(int.Parse(fields[10]));
            m_SubClassIDList.Add(int.Parse(fields[11]));
            m_SubClassIDList.Add(int.Parse(fields[12]));
            m_SubClassIDList.Add(int.Parse(fields[13]));
            m_SubClassIDList.Add(int.Parse(fields[14]));
            m_SubClassIDList.Add(int.Parse(fields[15]));
            m_SubClassIDList.Add(int.Parse(fields[16]));
            m_SubClassIDList.Add(int.Parse(fields[17]));
            m_SubClassIDList.Add(int.Parse(fields[18]));
            m_SubClassIDList.Add(int.Parse(fields[19]));
            m_SubClassIDList.Add(int.Parse(fields[20]));
            m_SubClassIDList.Add(int.Parse(fields[21]));
            m_SubClassIDList.Add(int.Parse(fields[22]));
            m_SubClassIDList.Add(int.Parse(fields[23]));
            m_SubClassIDList.Add(int.Parse(fields[24]));
            m_SubClassIDList.Add(int.Parse(fields[25]));
            m_SubClassIDList.Add(int.Parse(fields[26]));
            m_SubClassIDList.Add(int.Parse(fields[27]));
            m_SubClassIDList.Add(int.Parse(fields[28]));
            m_SubClassIDList.Add(int.Parse(fields[29]));
            m_SubClassIDList.Add(int.Parse(fields[30]));
            m_SubClassIDList.Add(int.Parse(fields[31]));
            m_SubClassIDList.Add(int.Parse(fields[32]));
            mIsInit = true;
            // Drops the stored line after parsing; mIsInit now keeps Init from running again.
            dataRow = string.Empty;
        }
    }
}
