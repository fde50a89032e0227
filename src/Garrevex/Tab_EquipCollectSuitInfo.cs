/*
 * Holds one tab-separated row of collection suit info: an id, a name, seven collection base ids,
 * four unlock-count and suit-id pairs, and a name prefix. Load reads the id from column 0 on both
 * paths. When DataProvider.IsDelayLoad is set, Load stores the row, and the first read of any
 * other property runs Init to parse it. Otherwise Load parses everything at once. The two string
 * fields are copied as text, while every other cell goes through int.Parse.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// A row needs at least 18 columns (0 to 17). With fewer, the parse throws
    /// IndexOutOfRangeException, and a non-numeric cell in a numeric column throws FormatException.
    /// </summary>
    public class Tab_EquipCollectSuitInfo : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Holds column 1 as raw text; an empty cell gives an empty string.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Holds seven ids from columns 2 to 8, in column order.
        /// </summary>
        private List<int> m_CollectBaseIDList = new List<int>();
        /// <summary>
        /// Parallel with m_CollectSuitIDList. Entry i comes from column 9 + 2*i and its suit id
        /// from column 10 + 2*i; for example, entry 3 uses columns 15 and 16.
        /// </summary>
        private List<int> m_UnLockNumList = new List<int>();
        private List<int> m_CollectSuitIDList = new List<int>();
        /// <summary>
        /// Holds column 17 as raw text, the last column read.
        /// </summary>
        private string m_NamePrefix;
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
                // Lazy-parse guard; every getter except ID's has it, so reading any of them parses
                // the whole stored row.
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
        
        public List<int> CollectBaseIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CollectBaseIDList;
            }
            set
            {
                m_CollectBaseIDList = value;
            }
        }
        
        public List<int> UnLockNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockNumList;
            }
            set
            {
                m_UnLockNumList = value;
            }
        }
        
        public List<int> CollectSuitIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CollectSuitIDList;
            }
            set
            {
                m_CollectSuitIDList = value;
            }
        }
        
        public string NamePrefix
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NamePrefix;
            }
            set
            {
                m_NamePrefix = value;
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
            string[] strArray = dataRow.Split('\t');
            m_ID = int.Parse(strArray[0]);
            m_Name = strArray[1];
            m_CollectBaseIDList.Add(int.Parse(strArray[2]));
            m_CollectBaseIDList.Add(int.Parse(strArray[3]));
            m_CollectBaseIDList.Add(int.Parse(strArray[4]));
            m_CollectBaseIDList.Add(int.Parse(strArray[5]));
            m_CollectBaseIDList.Add(int.Parse(strArray[6]));
            m_CollectBaseIDList.Add(int.Parse(strArray[7]));
            m_CollectBaseIDList.Add(int.Parse(strArray[8]));
            // From column 9 on, the values alternate between the two lists, so both end with four
            // entries aligned by index.
            m_UnLockNumList.Add(int.Parse(strArray[9]));
            m_CollectSuitIDList.Add(int.Parse(strArray[10]));
            m_UnLockNumList.Add(int.Parse(strArray[11]));
            m_CollectSuitIDList.Add(int.Parse(strArray[12]));
            m_UnLockNumList.Add(int.Parse(strArray[13]));
            m_CollectSuitIDList.Add(int.Parse(strArray[14]));
            m_UnLockNumList.Add(int.Parse(strArray[15]));
            m_CollectSuitIDList.Add(int.Parse(strArray[16]));
            // Read after the numeric pairs; a row with only 17 columns throws here.
            m_NamePrefix = strArray[17];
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
            m_CollectBaseIDList.Add(int.Parse(strArray[2]));
            m_CollectBaseIDList.Add(int.Parse(strArray[3]));
            m_CollectBaseIDList.Add(int.Parse(strArray[4]));
            m_CollectBaseIDList.Add(int.Parse(strArray[5]));
            m_CollectBaseIDList.Add(int.Parse(strArray[6]));
            m_CollectBaseIDList.Add(int.Parse(strArray[7]));
            m_CollectBaseIDList.Add(int.Parse(strArray[8]));
            m_UnLockNumList.Add(int.Parse(strArray[9]));
            m_CollectSuitIDList.Add(int.Parse(strArray[10]));
            m_UnLockNumList.Add(int.Parse(strArray[11]));
            m_CollectSuitIDList.Add(int.Parse(strArray[12]));
            m_UnLockNumList.Add(int.Parse(strArray[13]));
            m_CollectSuitIDList.Add(int.Parse(strArray[14]));
            m_UnLockNumList.Add(int.Parse(strArray[15]));
            m_CollectSuitIDList.Add(int.Parse(strArray[16]));
            m_NamePrefix = strArray[17];
            mIsInit = true;
            // Clears the row text; the mIsInit guard keeps Init from splitting the empty string
            // again.
            dataRow = string.Empty;
        }
    }
}
