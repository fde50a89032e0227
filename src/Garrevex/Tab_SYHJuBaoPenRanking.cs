/*
 * Holds one four-column tab-separated row: ID, two ints collected into RankingList, and Percent.
 * Load parses at once, or under DataProvider.IsDelayLoad stores the line and parses only the ID.
 * The first read of RankingList or Percent then calls Init, which parses both and clears the line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SYHJuBaoPenRanking : IDataUnit
    {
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
        /// Returns the live list; after one parse on a fresh instance, index 0 comes from column 1
        /// and index 1 from column 2.
        /// </summary>
        public List<int> RankingList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RankingList;
            }
            set
            {
                m_RankingList = value;
                
            }
        }
        
        public int Percent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Percent;
            }
            set
            {
                m_Percent = value;
                
            }
        }
        
        
        /// <summary>
        /// The eager branch needs at least four int fields; the delayed branch needs a tab after
        /// the ID.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] columns = dataRow.Split('\t');
            
            m_ID = int.Parse(columns[0]);
            
			// Add appends, so the two values take indexes 0 and 1 only if the list was empty.
			m_RankingList.Add(int.Parse(columns[1]));
            
			m_RankingList.Add(int.Parse(columns[2]));
            
            m_Percent = int.Parse(columns[3]);
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Mirrors the eager parse without column 0, then marks the record complete and drops the
        /// stored line.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
			m_RankingList.Add(int.Parse(columns[1]));
            
			m_RankingList.Add(int.Parse(columns[2]));
            
            m_Percent = int.Parse(columns[3]);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private List<int> m_RankingList = new List<int>();
        
        private int m_Percent;
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Has no members; behaviour comes from DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoPenRankingProvider : DataInstance<Tab_SYHJuBaoPenRanking>
    {
    }
}
