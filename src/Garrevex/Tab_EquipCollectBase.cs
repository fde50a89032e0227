/*
 * Holds one tab-separated row of an equipment collection table: five integer fields and four
 * equipment ids. Load reads the id from column 0 on both paths. When DataProvider.IsDelayLoad is
 * set, Load only keeps the raw row, and the first read of any other property runs Init to parse
 * it. Otherwise Load parses everything at once.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// A row needs at least 10 columns (0 to 9); fewer throws IndexOutOfRangeException, and a
    /// non-numeric cell throws FormatException.
    /// </summary>
    public class Tab_EquipCollectBase : IDataUnit
    {
        private int m_ID;
        private int m_JieLevel;
        private int m_EquipPos;
        private int m_Quality;
        private int m_Star;
        private int m_ShowPos;
        /// <summary>
        /// Holds four ids from columns 6 to 9, in column order; Load and Init each append all four
        /// in one pass.
        /// </summary>
        private List<int> m_UnLockEquipIDList = new List<int>();
        private string dataRow = string.Empty;
        /// <summary>
        /// Guards the getters so Init parses the stored row at most once.
        /// </summary>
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
        
        public int JieLevel
        {
            get
            {
                // Lazy-parse guard; every getter except ID's has it.
                if (!mIsInit)
                {
                    Init();
                }
                return m_JieLevel;
            }
            set
            {
                m_JieLevel = value;
            }
        }
        
        public int EquipPos
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EquipPos;
            }
            set
            {
                m_EquipPos = value;
            }
        }
        
        public int Quality
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set
            {
                m_Quality = value;
            }
        }
        
        public int Star
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Star;
            }
            set
            {
                m_Star = value;
            }
        }
        
        public int ShowPos
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowPos;
            }
            set
            {
                m_ShowPos = value;
            }
        }
        
        public List<int> UnLockEquipIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockEquipIDList;
            }
            set
            {
                m_UnLockEquipIDList = value;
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
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty cells, so a blank column fails in int.Parse.
            string[] strArray = dataRow.Split('\t');
            m_ID = int.Parse(strArray[0]);
            m_JieLevel = int.Parse(strArray[1]);
            m_EquipPos = int.Parse(strArray[2]);
            m_Quality = int.Parse(strArray[3]);
            m_Star = int.Parse(strArray[4]);
            m_ShowPos = int.Parse(strArray[5]);
            m_UnLockEquipIDList.Add(int.Parse(strArray[6]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[7]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[8]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[9]));
            mIsInit = true;
        }
        
        /// <summary>
        /// Parses the stored row the way Load's eager path does, skipping column 0, which is
        /// already in m_ID.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            m_JieLevel = int.Parse(strArray[1]);
            m_EquipPos = int.Parse(strArray[2]);
            m_Quality = int.Parse(strArray[3]);
            m_Star = int.Parse(strArray[4]);
            m_ShowPos = int.Parse(strArray[5]);
            m_UnLockEquipIDList.Add(int.Parse(strArray[6]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[7]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[8]));
            m_UnLockEquipIDList.Add(int.Parse(strArray[9]));
            mIsInit = true;
            // Clears the row text once parsed; mIsInit keeps this method from running again on it.
            dataRow = string.Empty;
        }
    }
}
