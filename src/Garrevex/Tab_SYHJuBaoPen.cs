/*
 * Holds one ten-column tab-separated row: ID, RMBId, then two consecutive blocks of four ints.
 * Columns 2 to 5 fill ProbabilityList and columns 6 to 9 fill RateList, so entry i of the two
 * lists comes from columns 2 + i and 6 + i. Load parses at once, or under DataProvider.IsDelayLoad
 * keeps the line for Init, which the first getter call other than ID triggers.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SYHJuBaoPen : IDataUnit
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
        
        public int RMBId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RMBId;
            }
            set
            {
                m_RMBId = value;
                
            }
        }
        
        /// <summary>
        /// Returns the live list; after one parse on a fresh instance it has four entries.
        /// </summary>
        public List<int> ProbabilityList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ProbabilityList;
            }
            set
            {
                m_ProbabilityList = value;
                
            }
        }
        
        /// <summary>
        /// Not interleaved with ProbabilityList: index 0 comes from column 6, index 3 from column
        /// 9.
        /// </summary>
        public List<int> RateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RateList;
            }
            set
            {
                m_RateList = value;
                
            }
        }
        
        
        /// <summary>
        /// The eager branch indexes up to column 9, so the line needs at least ten fields; the
        /// delayed branch parses only the text before the first tab.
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
            
            m_RMBId = int.Parse(columns[1]);
            
			// Add appends, so the four values are at indexes 0 to 3 only when the list started
			// empty.
			m_ProbabilityList.Add(int.Parse(columns[2]));
            
			m_ProbabilityList.Add(int.Parse(columns[3]));
            
			m_ProbabilityList.Add(int.Parse(columns[4]));
            
			m_ProbabilityList.Add(int.Parse(columns[5]));
            
			m_RateList.Add(int.Parse(columns[6]));
            
			m_RateList.Add(int.Parse(columns[7]));
            
			m_RateList.Add(int.Parse(columns[8]));
            
			m_RateList.Add(int.Parse(columns[9]));
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Fills the same fields as the eager branch, except the ID, from the kept line, then marks
        /// the record complete and releases the line.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_RMBId = int.Parse(columns[1]);
            
			m_ProbabilityList.Add(int.Parse(columns[2]));
            
			m_ProbabilityList.Add(int.Parse(columns[3]));
            
			m_ProbabilityList.Add(int.Parse(columns[4]));
            
			m_ProbabilityList.Add(int.Parse(columns[5]));
            
			m_RateList.Add(int.Parse(columns[6]));
            
			m_RateList.Add(int.Parse(columns[7]));
            
			m_RateList.Add(int.Parse(columns[8]));
            
			m_RateList.Add(int.Parse(columns[9]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private int m_RMBId;
        
        private List<int> m_ProbabilityList = new List<int>();
        
        private List<int> m_RateList = new List<int>();
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Has no members of its own; behaviour comes from DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoPenProvider : DataInstance<Tab_SYHJuBaoPen>
    {
    }
}
