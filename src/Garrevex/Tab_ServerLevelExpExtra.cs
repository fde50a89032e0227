/*
 * Holds one row keyed by ID with four int lists built from the twelve columns after the key.
 * Columns 1 to 6 alternate between ServerLevelLimitList and ExtarRateList. Columns 7 to 12
 * alternate between HuaShenServerLevelLimitList and HuaShenExtarRateList. Load fills the lists
 * immediately. Under DataProvider.IsDelayLoad, Load stores the row and parses only ID, and each
 * list getter calls Init on first read to parse the rest once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ServerLevelExpExtra : IDataUnit
    {
        private string dataRow = string.Empty;
        
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        
        /// <summary>
        /// Holds three entries once parsed; entry i pairs with entry i of ExtarRateList.
        /// </summary>
        private List<int> m_ServerLevelLimitList = new List<int>();
        public List<int> ServerLevelLimitList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ServerLevelLimitList;
            }
            set { m_ServerLevelLimitList = value; }
        }
        
        private List<int> m_ExtarRateList = new List<int>();
        public List<int> ExtarRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtarRateList;
            }
            set { m_ExtarRateList = value; }
        }
        
        /// <summary>
        /// Holds three entries once parsed, paired by index with HuaShenExtarRateList.
        /// </summary>
        private List<int> m_HuaShenServerLevelLimitList = new List<int>();
        public List<int> HuaShenServerLevelLimitList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HuaShenServerLevelLimitList;
            }
            set { m_HuaShenServerLevelLimitList = value; }
        }
        
        private List<int> m_HuaShenExtarRateList = new List<int>();
        public List<int> HuaShenExtarRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HuaShenExtarRateList;
            }
            set { m_HuaShenExtarRateList = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The key is the text before the first tab; a row with no tab makes Substring
                // throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_ID = int.Parse(strs[0]);
            // Row "1\t10\t5\t20\t8\t30\t12\t..." gives ServerLevelLimitList [10,20,30] and
            // ExtarRateList [5,8,12]. The same alternation repeats for the second pair of lists
            // from column 7.
            m_ServerLevelLimitList.Add(int.Parse(strs[1]));
            m_ExtarRateList.Add(int.Parse(strs[2]));
            m_ServerLevelLimitList.Add(int.Parse(strs[3]));
            m_ExtarRateList.Add(int.Parse(strs[4]));
            m_ServerLevelLimitList.Add(int.Parse(strs[5]));
            m_ExtarRateList.Add(int.Parse(strs[6]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[7]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[8]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[9]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[10]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[11]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[12]));
            
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Appends twelve values across the four lists, then clears dataRow. mIsInit keeps it from
        /// running twice, which would double the lists. A row shorter than thirteen columns throws
        /// at the first list read.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_ServerLevelLimitList.Add(int.Parse(strs[1]));
            m_ExtarRateList.Add(int.Parse(strs[2]));
            m_ServerLevelLimitList.Add(int.Parse(strs[3]));
            m_ExtarRateList.Add(int.Parse(strs[4]));
            m_ServerLevelLimitList.Add(int.Parse(strs[5]));
            m_ExtarRateList.Add(int.Parse(strs[6]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[7]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[8]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[9]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[10]));
            m_HuaShenServerLevelLimitList.Add(int.Parse(strs[11]));
            m_HuaShenExtarRateList.Add(int.Parse(strs[12]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
