/*
 * Holds one 14-column tab-separated row as typed fields: one text column (RewardName) and twelve
 * int columns after the ID. Load either parses everything at once or, when
 * DataProvider.IsDelayLoad is set, keeps the line and parses only the leading ID. The first getter
 * call on any other property then runs Init, which fills the fields, sets mIsInit and clears the
 * stored line. Tab_SYHJingXiXianGouBaseProvider exposes these records through DataInstance.
 */
using System;

namespace Garrevex
{
    /// <summary>
    /// ID is the only property filled by both Load paths; the rest depend on mIsInit.
    /// </summary>
    public class Tab_SYHJingXiXianGouBase : IDataUnit
    {
        /// <summary>
        /// Never calls Init, so reading the ID leaves a delayed row unparsed.
        /// </summary>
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
        /// Column 1 is copied as text with no parsing, so an empty field yields an empty name
        /// rather than an exception.
        /// </summary>
        public string RewardName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RewardName;
            }
            // Writing before the first get on a pending row does not set mIsInit, so the next get
            // runs Init and replaces this value with column 1.
            set
            {
                m_RewardName = value;
                
            }
        }
        
        /// <summary>
        /// Like every getter below, this one parses the whole pending row on first access, not just
        /// its own column.
        /// </summary>
        public int RewardItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RewardItemId;
            }
            set
            {
                m_RewardItemId = value;
                
            }
        }
        
        public int StartTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_StartTime;
            }
            set
            {
                m_StartTime = value;
                
            }
        }
        
        public int EndTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_EndTime;
            }
            set
            {
                m_EndTime = value;
                
            }
        }
        
        public int RewardCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_RewardCount;
            }
            set
            {
                m_RewardCount = value;
                
            }
        }
        
        public int UnlockType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_UnlockType;
            }
            set
            {
                m_UnlockType = value;
                
            }
        }
        
        public int UnlockParam
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_UnlockParam;
            }
            set
            {
                m_UnlockParam = value;
                
            }
        }
        
        public int Duration
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Duration;
            }
            set
            {
                m_Duration = value;
                
            }
        }
        
        public int Price
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Price;
            }
            set
            {
                m_Price = value;
                
            }
        }
        
        public int OriginPrice
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_OriginPrice;
            }
            set
            {
                m_OriginPrice = value;
                
            }
        }
        
        public int Discount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Discount;
            }
            set
            {
                m_Discount = value;
                
            }
        }
        
        public int FlagId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_FlagId;
            }
            set
            {
                m_FlagId = value;
                
            }
        }
        
        public int ShowLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ShowLevel;
            }
            set
            {
                m_ShowLevel = value;
                
            }
        }
        
        
        /// <summary>
        /// Takes one table line. The delayed branch stores it for Init; the eager branch parses all
        /// 14 columns and marks the record complete.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is everything before the first tab. A line with no tab makes Substring(0,
                // -1) throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // At least 14 fields (indexes 0 to 13) must be present, or IndexOutOfRangeException is
            // thrown. Every field except column 1 must parse as an int.
            string[] columns = dataRow.Split('\t');
            
            m_ID = int.Parse(columns[0]);
            
            // The only string column; it is stored exactly as split, with no trimming.
            m_RewardName = columns[1];
            
            m_RewardItemId = int.Parse(columns[2]);
            
            m_StartTime = int.Parse(columns[3]);
            
            m_EndTime = int.Parse(columns[4]);
            
            m_RewardCount = int.Parse(columns[5]);
            
            m_UnlockType = int.Parse(columns[6]);
            
            m_UnlockParam = int.Parse(columns[7]);
            
            m_Duration = int.Parse(columns[8]);
            
            m_Price = int.Parse(columns[9]);
            
            m_OriginPrice = int.Parse(columns[10]);
            
            m_Discount = int.Parse(columns[11]);
            
            m_FlagId = int.Parse(columns[12]);
            
            m_ShowLevel = int.Parse(columns[13]);
            
            // With this set, the getters return fields directly and Init is never called.
            mIsInit = true;
        }
        
        /// <summary>
        /// Same value as ID; safe to call before Init has run because it doesn't parse the row.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Parses columns 1 to 13 from the line kept by a delayed Load. Column 0 is skipped because
        /// m_ID already holds it. The column indexes must stay in step with Load.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_RewardName = columns[1];
            
            m_RewardItemId = int.Parse(columns[2]);
            
            m_StartTime = int.Parse(columns[3]);
            
            m_EndTime = int.Parse(columns[4]);
            
            m_RewardCount = int.Parse(columns[5]);
            
            m_UnlockType = int.Parse(columns[6]);
            
            m_UnlockParam = int.Parse(columns[7]);
            
            m_Duration = int.Parse(columns[8]);
            
            m_Price = int.Parse(columns[9]);
            
            m_OriginPrice = int.Parse(columns[10]);
            
            m_Discount = int.Parse(columns[11]);
            
            m_FlagId = int.Parse(columns[12]);
            
            m_ShowLevel = int.Parse(columns[13]);
            
            mIsInit = true;
            // The line is no longer needed, since mIsInit now blocks any further call to Init.
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        /// <summary>
        /// Stays null until a parse runs or the setter assigns it.
        /// </summary>
        private string m_RewardName;
        
        private int m_RewardItemId;
        
        private int m_StartTime;
        
        private int m_EndTime;
        
        private int m_RewardCount;
        
        private int m_UnlockType;
        
        private int m_UnlockParam;
        
        private int m_Duration;
        
        private int m_Price;
        
        private int m_OriginPrice;
        
        private int m_Discount;
        
        private int m_FlagId;
        
        private int m_ShowLevel;
        
        /// <summary>
        /// Stays false after a delayed Load until some getter other than ID triggers Init.
        /// </summary>
        private bool mIsInit;
        
        /// <summary>
        /// Non-empty only while a delayed row waits for Init.
        /// </summary>
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Declares no members of its own; everything comes from DataInstance over this record type.
    /// </summary>
    public class Tab_SYHJingXiXianGouBaseProvider : DataInstance<Tab_SYHJingXiXianGouBase>
    {
    }
}
