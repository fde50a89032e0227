/*
 * Holds one tab-separated row of a collection suit table: five attribute and value pairs plus a
 * score. Load reads the id from column 0 on both paths. When DataProvider.IsDelayLoad is set, Load
 * stores the row, and the first read of AttrList, AttrValueList or Score runs Init to parse it.
 * Otherwise Load parses the row at once. A row needs at least 12 columns.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    public class Tab_EquipCollectSuit : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Parallel with m_AttrValueList: entry i comes from column 1 + 2*i and its value from
        /// column 2 + 2*i. For example, entry 3 uses columns 7 and 8.
        /// </summary>
        private List<int> m_AttrList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        /// <summary>
        /// Read from column 11, after the five pairs.
        /// </summary>
        private int m_Score;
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
        
        public List<int> AttrList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrList;
            }
            set
            {
                m_AttrList = value;
            }
        }
        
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
        
        public int Score
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Score;
            }
            set
            {
                m_Score = value;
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
            // Each pair appends to both lists in the same step, which keeps them aligned by index.
            m_AttrList.Add(int.Parse(strArray[1]));
            m_AttrValueList.Add(int.Parse(strArray[2]));
            m_AttrList.Add(int.Parse(strArray[3]));
            m_AttrValueList.Add(int.Parse(strArray[4]));
            m_AttrList.Add(int.Parse(strArray[5]));
            m_AttrValueList.Add(int.Parse(strArray[6]));
            m_AttrList.Add(int.Parse(strArray[7]));
            m_AttrValueList.Add(int.Parse(strArray[8]));
            m_AttrList.Add(int.Parse(strArray[9]));
            m_AttrValueList.Add(int.Parse(strArray[10]));
            m_Score = int.Parse(strArray[11]);
            mIsInit = true;
        }
        
        /// <summary>
        /// Parses the stored row like Load's eager path, skipping column 0, which is already in
        /// m_ID.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            m_AttrList.Add(int.Parse(strArray[1]));
            m_AttrValueList.Add(int.Parse(strArray[2]));
            m_AttrList.Add(int.Parse(strArray[3]));
            m_AttrValueList.Add(int.Parse(strArray[4]));
            m_AttrList.Add(int.Parse(strArray[5]));
            m_AttrValueList.Add(int.Parse(strArray[6]));
            m_AttrList.Add(int.Parse(strArray[7]));
            m_AttrValueList.Add(int.Parse(strArray[8]));
            m_AttrList.Add(int.Parse(strArray[9]));
            m_AttrValueList.Add(int.Parse(strArray[10]));
            m_Score = int.Parse(strArray[11]);
            mIsInit = true;
            // Clears the row text; the mIsInit guard keeps Init from running on the emptied
            // string.
            dataRow = string.Empty;
        }
    }
}
