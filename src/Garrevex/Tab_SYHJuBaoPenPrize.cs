/*
 * Holds one four-column tab-separated row of ints: ID, DayLeast, DayMax and Prize. Load parses it
 * at once, or under DataProvider.IsDelayLoad stores the line and reads only the ID. In that case
 * the first read of any of the other three properties runs Init for all of them.
 */
using System;

namespace Garrevex
{
    public class Tab_SYHJuBaoPenPrize : IDataUnit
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
        /// Nothing here checks how DayLeast and DayMax relate to each other; both are taken as
        /// parsed.
        /// </summary>
        public int DayLeast
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_DayLeast;
            }
            set
            {
                m_DayLeast = value;
                
            }
        }
        
        public int DayMax
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_DayMax;
            }
            set
            {
                m_DayMax = value;
                
            }
        }
        
        public int Prize
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Prize;
            }
            set
            {
                m_Prize = value;
                
            }
        }
        
        
        /// <summary>
        /// Eager parsing requires at least four fields, each a valid int. Delayed parsing requires
        /// at least one tab after the ID.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab; with no tab, IndexOf gives -1 and
                // Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] columns = dataRow.Split('\t');
            
            m_ID = int.Parse(columns[0]);
            
            m_DayLeast = int.Parse(columns[1]);
            
            m_DayMax = int.Parse(columns[2]);
            
            m_Prize = int.Parse(columns[3]);
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Parses columns 1 to 3 from the stored line, then sets mIsInit and clears the line so the
        /// parse happens once.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_DayLeast = int.Parse(columns[1]);
            
            m_DayMax = int.Parse(columns[2]);
            
            m_Prize = int.Parse(columns[3]);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private int m_DayLeast;
        
        private int m_DayMax;
        
        private int m_Prize;
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Declares no members; DataInstance provides its behaviour.
    /// </summary>
    public class Tab_SYHJuBaoPenPrizeProvider : DataInstance<Tab_SYHJuBaoPenPrize>
    {
    }
}
