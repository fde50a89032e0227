/*
 * Holds one tab-separated row: an ID followed by six ints, collected in order into ItemList. Load
 * parses the row at once, or keeps it for Init when DataProvider.IsDelayLoad is set. The first
 * ItemList read then triggers Init, which parses the row and clears the stored line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SYHJuBaoFuDaiBase : IDataUnit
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
        /// Returns the live list; on a fresh instance, after parsing, entry i comes from column i +
        /// 1, giving six entries.
        /// </summary>
        public List<int> ItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemList;
            }
            set
            {
                m_ItemList = value;
                
            }
        }
        
        
        /// <summary>
        /// The delayed branch reads only the ID, which is the text before the first tab; the eager
        /// branch needs at least seven fields.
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
            
			// Add appends to whatever the list already holds, so the six values land at indexes 0
			// to 5 only when it started empty.
			m_ItemList.Add(int.Parse(columns[1]));
            
			m_ItemList.Add(int.Parse(columns[2]));
            
			m_ItemList.Add(int.Parse(columns[3]));
            
			m_ItemList.Add(int.Parse(columns[4]));
            
			m_ItemList.Add(int.Parse(columns[5]));
            
			m_ItemList.Add(int.Parse(columns[6]));
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Fills ItemList from the stored line on first access, then sets mIsInit and empties the
        /// line so it runs once.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
			m_ItemList.Add(int.Parse(columns[1]));
            
			m_ItemList.Add(int.Parse(columns[2]));
            
			m_ItemList.Add(int.Parse(columns[3]));
            
			m_ItemList.Add(int.Parse(columns[4]));
            
			m_ItemList.Add(int.Parse(columns[5]));
            
			m_ItemList.Add(int.Parse(columns[6]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private List<int> m_ItemList = new List<int>();
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Has no members of its own and relies entirely on DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoFuDaiBaseProvider : DataInstance<Tab_SYHJuBaoFuDaiBase>
    {
    }
}
