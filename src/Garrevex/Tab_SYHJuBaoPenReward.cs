/*
 * Holds one nine-column tab-separated row: ID, the text field Tips, three item ids, three rates,
 * and RealValue. The ids and rates come in two consecutive blocks rather than interleaved pairs,
 * so entry i of ItemID_List (column 2 + i) goes with entry i of ItemRate_List (column 5 + i). Load
 * parses at once, or under DataProvider.IsDelayLoad keeps the line for Init. Init runs on the
 * first getter call other than ID and clears the line afterwards.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SYHJuBaoPenReward : IDataUnit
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
        /// Taken verbatim from column 1, with no int parsing, so an empty field yields an empty
        /// string.
        /// </summary>
        public string Tips
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Tips;
            }
            set
            {
                m_Tips = value;
                
            }
        }
        
        /// <summary>
        /// Three entries after one parse on a fresh instance, from columns 2, 3 and 4.
        /// </summary>
        public List<int> ItemID_List
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemID_List;
            }
            set
            {
                m_ItemID_List = value;
                
            }
        }
        
        /// <summary>
        /// Three entries from columns 5, 6 and 7; index 0 here matches index 0 of ItemID_List.
        /// </summary>
        public List<int> ItemRate_List
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemRate_List;
            }
            set
            {
                m_ItemRate_List = value;
                
            }
        }
        
        /// <summary>
        /// Read from column 8, the last column either Load or Init reads.
        /// </summary>
        public int RealValue
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RealValue;
            }
            set
            {
                m_RealValue = value;
                
            }
        }
        
        
        /// <summary>
        /// The eager branch needs at least nine fields, with every field except Tips a valid int.
        /// The delayed branch parses only the text before the first tab.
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
            
            m_Tips = columns[1];
            
			// Add appends, so each list holds exactly three entries only if it started empty.
			m_ItemID_List.Add(int.Parse(columns[2]));
            
			m_ItemID_List.Add(int.Parse(columns[3]));
            
			m_ItemID_List.Add(int.Parse(columns[4]));
            
			m_ItemRate_List.Add(int.Parse(columns[5]));
            
			m_ItemRate_List.Add(int.Parse(columns[6]));
            
			m_ItemRate_List.Add(int.Parse(columns[7]));
            
            m_RealValue = int.Parse(columns[8]);
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Parses columns 1 to 8 from the kept line; its indexes must match Load's, or the two
        /// modes would fill different fields.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_Tips = columns[1];
            
			m_ItemID_List.Add(int.Parse(columns[2]));
            
			m_ItemID_List.Add(int.Parse(columns[3]));
            
			m_ItemID_List.Add(int.Parse(columns[4]));
            
			m_ItemRate_List.Add(int.Parse(columns[5]));
            
			m_ItemRate_List.Add(int.Parse(columns[6]));
            
			m_ItemRate_List.Add(int.Parse(columns[7]));
            
            m_RealValue = int.Parse(columns[8]);
            
            mIsInit = true;
            // Releases the line once parsed; mIsInit stops Init from running again.
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private string m_Tips;
        
        private List<int> m_ItemID_List = new List<int>();
        
        private List<int> m_ItemRate_List = new List<int>();
        
        private int m_RealValue;
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Declares no members; all behaviour comes from DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoPenRewardProvider : DataInstance<Tab_SYHJuBaoPenReward>
    {
    }
}
