/*
 * Holds one tab-separated row of a collection class table: an id, a name, an unlock level and five
 * suit info ids. Load reads the id from column 0 on both paths. When DataProvider.IsDelayLoad is
 * set, Load stores the row for Init, which the first other property read triggers. Otherwise Load
 * parses the row at once. A row needs at least 8 columns.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    public class Tab_EquipCollectClass : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Holds column 1 as raw text, not parsed, so an empty cell yields an empty string rather
        /// than an exception.
        /// </summary>
        private string m_Name;
        private int m_UnLockLevel;
        /// <summary>
        /// Holds five ids from columns 3 to 7, in column order.
        /// </summary>
        private List<int> m_SuitInfoIDList = new List<int>();
        private string dataRow = string.Empty;
        private bool mIsInit;
        
        /// <summary>
        /// Goes through ID, which never triggers Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        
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
        
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        
        public int UnLockLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockLevel;
            }
            set
            {
                m_UnLockLevel = value;
            }
        }
        
        public List<int> SuitInfoIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SuitInfoIDList;
            }
            set
            {
                m_SuitInfoIDList = value;
            }
        }
        
        /// <summary>
        /// Takes one tab-separated row. Its column layout must match Init's, since the two methods
        /// parse separately.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Deferred path: only the id before the first tab is read. A row with no tab makes
                // IndexOf return -1, and Substring then throws.
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strArray = dataRow.Split('\t');
            m_ID = int.Parse(strArray[0]);
            m_Name = strArray[1];
            // Split keeps empty cells, so a blank level column fails here with FormatException.
            m_UnLockLevel = int.Parse(strArray[2]);
            m_SuitInfoIDList.Add(int.Parse(strArray[3]));
            m_SuitInfoIDList.Add(int.Parse(strArray[4]));
            m_SuitInfoIDList.Add(int.Parse(strArray[5]));
            m_SuitInfoIDList.Add(int.Parse(strArray[6]));
            m_SuitInfoIDList.Add(int.Parse(strArray[7]));
            mIsInit = true;
        }
        
        /// <summary>
        /// Parses the stored row like Load's eager path, skipping column 0, which is already in
        /// m_ID.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            m_Name = strArray[1];
            m_UnLockLevel = int.Parse(strArray[2]);
            m_SuitInfoIDList.Add(int.Parse(strArray[3]));
            m_SuitInfoIDList.Add(int.Parse(strArray[4]));
            m_SuitInfoIDList.Add(int.Parse(strArray[5]));
            m_SuitInfoIDList.Add(int.Parse(strArray[6]));
            m_SuitInfoIDList.Add(int.Parse(strArray[7]));
            mIsInit = true;
            // Clears the row text once parsed; the mIsInit guard stops a second run on the empty
            // string.
            dataRow = string.Empty;
        }
    }
}
