/*
 * Holds one nine-column tab-separated row as typed fields. After the ID come the text field Tips
 * and the int RechargeTimes. Then three interleaved pairs fill ItemID_List and ItemRate_List, so
 * index i in both lists refers to the same pair. Under DataProvider.IsDelayLoad, Load keeps the
 * line and parses only the ID. The first read of any other property then runs Init, which parses
 * the rest and clears the line.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SYHJuBaoFuDaiReward : IDataUnit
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
        /// Column 1 is stored as raw text without parsing; an empty field gives an empty string.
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
        
        public int RechargeTimes
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RechargeTimes;
            }
            set
            {
                m_RechargeTimes = value;
                
            }
        }
        
        /// <summary>
        /// On a fresh instance it holds three ids, from columns 3, 5 and 7.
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
        /// Paired with ItemID_List by index: entry i comes from column 4 + 2i, so rates sit in
        /// columns 4, 6 and 8.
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
        /// The delayed branch parses only the text before the first tab. The eager branch needs at
        /// least nine fields, with every field except Tips a valid int.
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
            
            m_RechargeTimes = int.Parse(columns[2]);
            
			// Columns alternate id then rate. Add appends, so each list holds exactly three
			// entries only if it was empty before.
			m_ItemID_List.Add(int.Parse(columns[3]));
            
			m_ItemRate_List.Add(int.Parse(columns[4]));
            
			m_ItemID_List.Add(int.Parse(columns[5]));
            
			m_ItemRate_List.Add(int.Parse(columns[6]));
            
			m_ItemID_List.Add(int.Parse(columns[7]));
            
			m_ItemRate_List.Add(int.Parse(columns[8]));
            
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Repeats the eager parse from column 1 onward using the stored line; its indexes must
        /// match Load's layout.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_Tips = columns[1];
            
            m_RechargeTimes = int.Parse(columns[2]);
            
			m_ItemID_List.Add(int.Parse(columns[3]));
            
			m_ItemRate_List.Add(int.Parse(columns[4]));
            
			m_ItemID_List.Add(int.Parse(columns[5]));
            
			m_ItemRate_List.Add(int.Parse(columns[6]));
            
			m_ItemID_List.Add(int.Parse(columns[7]));
            
			m_ItemRate_List.Add(int.Parse(columns[8]));
            
            mIsInit = true;
            // Clears the stored line after parsing; mIsInit prevents a second call on the empty
            // string.
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private string m_Tips;
        
        private int m_RechargeTimes;
        
        private List<int> m_ItemID_List = new List<int>();
        
        private List<int> m_ItemRate_List = new List<int>();
        
        private bool mIsInit;
        
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Adds no members; all behaviour comes from DataInstance.
    /// </summary>
    public class Tab_SYHJuBaoFuDaiRewardProvider : DataInstance<Tab_SYHJuBaoFuDaiReward>
    {
    }
}
