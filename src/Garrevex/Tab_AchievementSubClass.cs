/*
 * Holds one achievement sub-class row parsed from a tab-separated line: an ID, a name and a fixed
 * run of achievement IDs. Load parses all columns at once, or under DataProvider.IsDelayLoad keeps
 * the raw line and parses only the leading ID. In the delayed case, the first read of Name or
 * AchievementIDList calls Init, which parses the remaining columns and discards the line. mIsInit
 * and dataRow are the state shared between Load, the getters and Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_AchievementSubClass : IDataUnit
    {
        #region 对应表格属性

        private int m_ID;
        public int ID
        {
            // The only getter without an Init check; Load fills m_ID in both modes.
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Name;
        public string Name
        { 
            get{ if (mIsInit == false){ Init(); } return m_Name; }
            set { m_Name = value; }
        }

        private List<int> m_AchievementIDList = new List<int>();
        public List<int> AchievementIDList
        { 
            // Each parse appends 30 entries from columns 2 to 31 in order, so index i holds column
            // i + 2. A zero or repeated value is kept as it appears.
            get{ if (mIsInit == false){ Init(); } return m_AchievementIDList; }
            set { m_AchievementIDList = value; }
        }
        #endregion

        /// <summary>
        /// False after a delayed Load until Init runs; each getter except ID tests it.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// An eager parse needs at least 32 columns (0 to 31). Fewer throw
        /// IndexOutOfRangeException, and a non-numeric or out-of-range ID column makes int.Parse
        /// throw. Loading the same instance twice leaves 60 achievement IDs.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab, so "12\t..." yields 12. A line without a
                // tab makes IndexOf return -1 and Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // Returns with mIsInit false, leaving the rest of the line for Init.
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_Name = fields[1];
            m_AchievementIDList.Add(int.Parse(fields[2]));
            m_AchievementIDList.Add(int.Parse(fields[3]));
            m_AchievementIDList.Add(int.Parse(fields[4]));
            m_AchievementIDList.Add(int.Parse(fields[5]));
            m_AchievementIDList.Add(int.Parse(fields[6]));
            m_AchievementIDList.Add(int.Parse(fields[7]));
            m_AchievementIDList.Add(int.Parse(fields[8]));
            m_AchievementIDList.Add(int.Parse(fields[9]));
            m_AchievementIDList.Add(int.Parse(fields[10]));
            m_AchievementIDList.Add(int.Parse(fields[11]));
            m_AchievementIDList.Add(int.Parse(fields[12]));
            m_AchievementIDList.Add(int.Parse(fields[13]));
            m_AchievementIDList.Add(int.Parse(fields[14]));
            m_AchievementIDList.Add(int.Parse(fields[15]));
            m_AchievementIDList.Add(int.Parse(fields[16]));
            m_AchievementIDList.Add(int.Parse(fields[17]));
            m_AchievementIDList.Add(int.Parse(fields[18]));
            m_AchievementIDList.Add(int.Parse(fields[19]));
            m_AchievementIDList.Add(int.Parse(fields[20]));
            m_AchievementIDList.Add(int.Parse(fields[21]));
            m_AchievementIDList.Add(int.Parse(fields[22]));
            m_AchievementIDList.Add(int.Parse(fields[23]));
            m_AchievementIDList.Add(int.Parse(fields[24]));
            m_AchievementIDList.Add(int.Parse(fields[25]));
            m_AchievementIDList.Add(int.Parse(fields[26]));
            m_AchievementIDList.Add(int.Parse(fields[27]));
            m_AchievementIDList.Add(int.Parse(fields[28]));
            m_AchievementIDList.Add(int.Parse(fields[29]));
            m_AchievementIDList.Add(int.Parse(fields[30]));
            m_AchievementIDList.Add(int.Parse(fields[31]));
            mIsInit = true;
        }

        public int GetId()
        {
            // Uses ID, so it never triggers Init.
            return ID;
        }

        private void Init()
        {
            // An empty dataRow, as when Load never ran, splits to one element and fields[1] throws
            // IndexOutOfRangeException.
            string[] fields = dataRow.Split('\t');
            // Starts at column 1 because Load already parsed the ID.
            m_Name = fields[1];
            m_AchievementIDList.Add(int.Parse(fields[2]));
            m_AchievementIDList.Add(int.Parse(fields[3]));
            m_AchievementIDList.Add(int.Parse(fields[4]));
            m_AchievementIDList.Add(int.Parse(fields[5]));
            m_AchievementIDList.Add(int.Parse(fields[6]));
            m_AchievementIDList.Add(int.Parse(fields[7]));
            m_AchievementIDList.Add(int.Parse(fields[8]));
            m_AchievementIDList.Add(int.Parse(fields[9]));
            m_AchievementIDList.Add(int.Parse(fields[10]));
            m_AchievementIDList.Add(int.Parse(fields[11]));
            m_AchievementIDList.Add(int.Parse(fields[12]));
            m_AchievementIDList.Add(int.Parse(fields[13]));
            m_AchievementIDList.Add(int.Parse(fields[14]));
            m_AchievementIDList.Add(int.Parse(fields[15]));
            m_AchievementIDList.Add(int.Parse(fields[16]));
            m_AchievementIDList.Add(int.Parse(fields[17]));
            m_AchievementIDList.Add(int.Parse(fields[18]));
            m_AchievementIDList.Add(int.Parse(fields[19]));
            m_AchievementIDList.Add(int.Parse(fields[20]));
            m_AchievementIDList.Add(int.Parse(fields[21]));
            m_AchievementIDList.Add(int.Parse(fields[22]));
            m_AchievementIDList.Add(int.Parse(fields[23]));
            m_AchievementIDList.Add(int.Parse(fields[24]));
            m_AchievementIDList.Add(int.Parse(fields[25]));
            m_AchievementIDList.Add(int.Parse(fields[26]));
            m_AchievementIDList.Add(int.Parse(fields[27]));
            m_AchievementIDList.Add(int.Parse(fields[28]));
            m_AchievementIDList.Add(int.Parse(fields[29]));
            m_AchievementIDList.Add(int.Parse(fields[30]));
            m_AchievementIDList.Add(int.Parse(fields[31]));
            mIsInit = true;
            // Drops the stored line after parsing; mIsInit now stops further Init calls.
            dataRow = string.Empty;
        }
    }
}
