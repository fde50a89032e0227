/*
 * Holds one three-column tab-separated row (ID, Type, ItemRate) as ints. Load parses it at once,
 * or, under DataProvider.IsDelayLoad, keeps the line and parses only the ID. In that case the
 * first read of Type or ItemRate calls Init, which fills both fields and then clears the line.
 */
using System;

namespace Garrevex
{
    public class Tab_SYHJuBaoFuDaiItem : IDataUnit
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
        /// Reading either Type or ItemRate on a pending row parses both through Init.
        /// </summary>
        public int Type
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Type;
            }
            set
            {
                m_Type = value;
                
            }
        }
        
        public int ItemRate
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemRate;
            }
            set
            {
                m_ItemRate = value;
                
            }
        }
        
        
        /// <summary>
        /// The eager branch needs at least three fields, each a valid int, or Split's result is
        /// indexed out of range or int.Parse throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a line such as "7", tab, "2", tab, "50", the ID is 7. A line without a tab
                // makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] columns = dataRow.Split('\t');
            
            m_ID = int.Parse(columns[0]);
            
            m_Type = int.Parse(columns[1]);
            
            m_ItemRate = int.Parse(columns[2]);
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Parses columns 1 and 2 only; column 0 was read by Load.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_Type = int.Parse(columns[1]);
            
            m_ItemRate = int.Parse(columns[2]);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private int m_Type;
        
        private int m_ItemRate;
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Declares no members; behaviour comes from DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoFuDaiItemProvider : DataInstance<Tab_SYHJuBaoFuDaiItem>
    {
    }
}
