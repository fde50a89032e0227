/*
 * Holds one tab-separated row: an integer key followed by 30 integers that go into a single list.
 * Load parses the whole row, or in delay mode only the key. In delay mode the raw text waits until
 * the list getter first runs Init. Init appends the 30 values, sets mIsInit and clears the stored
 * row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ShenShiKuangMaiMonster : IDataUnit
    {
        /// <summary>
        /// Key from column 0, parsed in both modes. Its getter and GetId never trigger Init.
        /// </summary>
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
        /// Receives columns 1 to 30 in order, so element i holds column i + 1. A fully parsed row
        /// gives 30 entries.
        /// </summary>
        private List<int> m_RoleBaseIdList = new List<int>();
        public List<int> RoleBaseIdList
        {
            get
            {
				// The getter hands back the live list, so a caller that adds or removes items
				// changes the cached data for every other reader.
				if (!mIsInit)
				{
					Init();
				}
                return m_RoleBaseIdList;
            }
            // Replacing the list before the first get in delay mode does not stop Init: Init
            // appends its 30 values to whatever list is assigned.
            set
            {
                m_RoleBaseIdList = value;
            }
        }
        
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                int tab = dataRow.IndexOf('\t');
				// In delay mode the row needs a tab before the key ends. Otherwise IndexOf gives
				// -1 and Substring throws ArgumentOutOfRangeException.
				m_ID = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            // The eager path needs at least 31 columns (0 to 30). With fewer, cols[30] throws
            // IndexOutOfRangeException.
            string[] cols = dataRow.Split('\t');
            
            m_ID = int.Parse(cols[0]);
            
            // The list starts empty and Add appends, so a second Load on the same instance grows
            // it to 60 entries instead of replacing it.
            m_RoleBaseIdList.Add(int.Parse(cols[1]));
            m_RoleBaseIdList.Add(int.Parse(cols[2]));
            m_RoleBaseIdList.Add(int.Parse(cols[3]));
            m_RoleBaseIdList.Add(int.Parse(cols[4]));
            m_RoleBaseIdList.Add(int.Parse(cols[5]));
            m_RoleBaseIdList.Add(int.Parse(cols[6]));
            m_RoleBaseIdList.Add(int.Parse(cols[7]));
            m_RoleBaseIdList.Add(int.Parse(cols[8]));
            m_RoleBaseIdList.Add(int.Parse(cols[9]));
            m_RoleBaseIdList.Add(int.Parse(cols[10]));
            m_RoleBaseIdList.Add(int.Parse(cols[11]));
            m_RoleBaseIdList.Add(int.Parse(cols[12]));
            m_RoleBaseIdList.Add(int.Parse(cols[13]));
            m_RoleBaseIdList.Add(int.Parse(cols[14]));
            m_RoleBaseIdList.Add(int.Parse(cols[15]));
            m_RoleBaseIdList.Add(int.Parse(cols[16]));
            m_RoleBaseIdList.Add(int.Parse(cols[17]));
            m_RoleBaseIdList.Add(int.Parse(cols[18]));
            m_RoleBaseIdList.Add(int.Parse(cols[19]));
            m_RoleBaseIdList.Add(int.Parse(cols[20]));
            m_RoleBaseIdList.Add(int.Parse(cols[21]));
            m_RoleBaseIdList.Add(int.Parse(cols[22]));
            m_RoleBaseIdList.Add(int.Parse(cols[23]));
            m_RoleBaseIdList.Add(int.Parse(cols[24]));
            m_RoleBaseIdList.Add(int.Parse(cols[25]));
            m_RoleBaseIdList.Add(int.Parse(cols[26]));
            m_RoleBaseIdList.Add(int.Parse(cols[27]));
            m_RoleBaseIdList.Add(int.Parse(cols[28]));
            m_RoleBaseIdList.Add(int.Parse(cols[29]));
            m_RoleBaseIdList.Add(int.Parse(cols[30]));

            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }
        
        private string dataRow = string.Empty;

        /// <summary>
        /// Repeats the eager mapping of columns 1 to 30. Both copies must change together if the
        /// layout changes.
        /// </summary>
        private void Init()
        {
            // If a parse throws partway, mIsInit stays false and the entries already added remain.
            // The next getter call then appends again from column 1.
            string[] cols = dataRow.Split('\t');
            m_RoleBaseIdList.Add(int.Parse(cols[1]));
            m_RoleBaseIdList.Add(int.Parse(cols[2]));
            m_RoleBaseIdList.Add(int.Parse(cols[3]));
            m_RoleBaseIdList.Add(int.Parse(cols[4]));
            m_RoleBaseIdList.Add(int.Parse(cols[5]));
            m_RoleBaseIdList.Add(int.Parse(cols[6]));
            m_RoleBaseIdList.Add(int.Parse(cols[7]));
            m_RoleBaseIdList.Add(int.Parse(cols[8]));
            m_RoleBaseIdList.Add(int.Parse(cols[9]));
            m_RoleBaseIdList.Add(int.Parse(cols[10]));
            m_RoleBaseIdList.Add(int.Parse(cols[11]));
            m_RoleBaseIdList.Add(int.Parse(cols[12]));
            m_RoleBaseIdList.Add(int.Parse(cols[13]));
            m_RoleBaseIdList.Add(int.Parse(cols[14]));
            m_RoleBaseIdList.Add(int.Parse(cols[15]));
            m_RoleBaseIdList.Add(int.Parse(cols[16]));
            m_RoleBaseIdList.Add(int.Parse(cols[17]));
            m_RoleBaseIdList.Add(int.Parse(cols[18]));
            m_RoleBaseIdList.Add(int.Parse(cols[19]));
            m_RoleBaseIdList.Add(int.Parse(cols[20]));
            m_RoleBaseIdList.Add(int.Parse(cols[21]));
            m_RoleBaseIdList.Add(int.Parse(cols[22]));
            m_RoleBaseIdList.Add(int.Parse(cols[23]));
            m_RoleBaseIdList.Add(int.Parse(cols[24]));
            m_RoleBaseIdList.Add(int.Parse(cols[25]));
            m_RoleBaseIdList.Add(int.Parse(cols[26]));
            m_RoleBaseIdList.Add(int.Parse(cols[27]));
            m_RoleBaseIdList.Add(int.Parse(cols[28]));
            m_RoleBaseIdList.Add(int.Parse(cols[29]));
            m_RoleBaseIdList.Add(int.Parse(cols[30]));

            // Set only after all 30 values are in, so a partial parse is never marked complete.
            mIsInit = true;
            // Drops the row text once the list is filled.
            dataRow = string.Empty;
        }
    }
}
