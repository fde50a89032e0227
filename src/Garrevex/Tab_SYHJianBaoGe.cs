/*
 * Holds one row of a tab-separated table as typed fields. Load receives the raw line and,
 * depending on DataProvider.IsDelayLoad, either parses all 39 columns at once or keeps the line
 * and parses only the leading ID. In the delayed case, the first read of any property other than
 * ID calls Init. Init parses columns 1 to 38 from the kept line, sets mIsInit and drops the line,
 * so later reads return the stored fields directly. Columns 8 to 33 are 13 interleaved pairs that
 * fill ItemIdList and ItemNumList in step. Tab_SYHJianBaoGeProvider closes DataInstance over this
 * record type.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Implements IDataUnit. Straight after a delayed Load only ID is filled; every other getter
    /// goes through the mIsInit check first.
    /// </summary>
    public class Tab_SYHJianBaoGe : IDataUnit
    {
        /// <summary>
        /// ID skips the mIsInit check because both branches of Load set m_ID, so reading it never
        /// triggers parsing of the rest of the row.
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
        /// Every getter below follows the same pattern: while the row is still pending, Init parses
        /// all columns before the field is returned, so the first access to any one of them loads
        /// them all.
        /// </summary>
        public int HighDropBoxId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_HighDropBoxId;
            }
            // The setter only writes the field and leaves mIsInit as it is. If it runs while the
            // row is still pending, the next get calls Init, which overwrites the value with
            // column 1 from the stored line.
            set
            {
                m_HighDropBoxId = value;
                
            }
        }
        
        public int LowDropBoxId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_LowDropBoxId;
            }
            set
            {
                m_LowDropBoxId = value;
                
            }
        }
        
        public int ThreeDropBox
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ThreeDropBox;
            }
            set
            {
                m_ThreeDropBox = value;
                
            }
        }
        
        public int MagicNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_MagicNum;
            }
            set
            {
                m_MagicNum = value;
                
            }
        }
        
        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_LevelLimit;
            }
            set
            {
                m_LevelLimit = value;
                
            }
        }
        
        public int Param
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Param;
            }
            set
            {
                m_Param = value;
                
            }
        }
        
        public int Seq
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_Seq;
            }
            set
            {
                m_Seq = value;
                
            }
        }
        
        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove entries change the
        /// record. After one parse on a fresh instance it holds 13 ids taken from the even columns
        /// 8 through 32.
        /// </summary>
        public List<int> ItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemIdList;
            }
            // Assigning a list while the row is pending does not stop Init from running; Init then
            // appends the 13 parsed ids to the assigned list.
            set
            {
                m_ItemIdList = value;
                
            }
        }
        
        /// <summary>
        /// Runs parallel to ItemIdList: entry i comes from column 9 + 2i, right after its id at
        /// column 8 + 2i. So index 0 pairs columns 8 and 9, and index 12 pairs columns 32 and 33.
        /// </summary>
        public List<int> ItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ItemNumList;
            }
            set
            {
                m_ItemNumList = value;
                
            }
        }
        
        public int BuyManyTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_BuyManyTime;
            }
            set
            {
                m_BuyManyTime = value;
                
            }
        }
        
        public int CostItem
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_CostItem;
            }
            set
            {
                m_CostItem = value;
                
            }
        }
        
        public int ShopItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_ShopItemId;
            }
            set
            {
                m_ShopItemId = value;
                
            }
        }
        
        public int MaxTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_MaxTime;
            }
            set
            {
                m_MaxTime = value;
                
            }
        }
        
        public int FakeObjId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                    
                }
                
                return m_FakeObjId;
            }
            set
            {
                m_FakeObjId = value;
                
            }
        }
        
        
        /// <summary>
        /// Called with one table line. With delayed loading on, it stores the line and parses only
        /// the ID. Otherwise it parses the full row and sets mIsInit, so Init never runs for this
        /// record.
        /// </summary>
        public void Load(string dataRow)
        {
            // The flag is read only here; afterwards the getters look at mIsInit, not at the flag.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, e.g. a line starting "1005", tab, "3"
                // gives 1005. With no tab, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException; text that is not a valid int makes int.Parse throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Eager path: the line needs at least 39 tab-separated fields (indexes 0 to 38), or an
            // index below throws IndexOutOfRangeException. Empty fields between adjacent tabs are
            // kept, so column positions never shift, but int.Parse throws on them.
            string[] columns = dataRow.Split('\t');
            
            m_ID = int.Parse(columns[0]);
            
            m_HighDropBoxId = int.Parse(columns[1]);
            
            m_LowDropBoxId = int.Parse(columns[2]);
            
            m_ThreeDropBox = int.Parse(columns[3]);
            
            m_MagicNum = int.Parse(columns[4]);
            
            m_LevelLimit = int.Parse(columns[5]);
            
            m_Param = int.Parse(columns[6]);
            
            m_Seq = int.Parse(columns[7]);
            
			// Columns 8 to 33 alternate id then count for 13 pairs. Add appends, so each list
			// holds exactly 13 entries only if it was empty before this call.
			m_ItemIdList.Add(int.Parse(columns[8]));
            
			m_ItemNumList.Add(int.Parse(columns[9]));
            
			m_ItemIdList.Add(int.Parse(columns[10]));
            
			m_ItemNumList.Add(int.Parse(columns[11]));
            
			m_ItemIdList.Add(int.Parse(columns[12]));
            
			m_ItemNumList.Add(int.Parse(columns[13]));
            
			m_ItemIdList.Add(int.Parse(columns[14]));
            
			m_ItemNumList.Add(int.Parse(columns[15]));
            
			m_ItemIdList.Add(int.Parse(columns[16]));
            
			m_ItemNumList.Add(int.Parse(columns[17]));
            
			m_ItemIdList.Add(int.Parse(columns[18]));
            
			m_ItemNumList.Add(int.Parse(columns[19]));
            
			m_ItemIdList.Add(int.Parse(columns[20]));
            
			m_ItemNumList.Add(int.Parse(columns[21]));
            
			m_ItemIdList.Add(int.Parse(columns[22]));
            
			m_ItemNumList.Add(int.Parse(columns[23]));
            
			m_ItemIdList.Add(int.Parse(columns[24]));
            
			m_ItemNumList.Add(int.Parse(columns[25]));
            
			m_ItemIdList.Add(int.Parse(columns[26]));
            
			m_ItemNumList.Add(int.Parse(columns[27]));
            
			m_ItemIdList.Add(int.Parse(columns[28]));
            
			m_ItemNumList.Add(int.Parse(columns[29]));
            
			m_ItemIdList.Add(int.Parse(columns[30]));
            
			m_ItemNumList.Add(int.Parse(columns[31]));
            
			m_ItemIdList.Add(int.Parse(columns[32]));
            
			m_ItemNumList.Add(int.Parse(columns[33]));
            
            // Scalar columns resume at 34 and run to 38, after the last pair.
            m_BuyManyTime = int.Parse(columns[34]);
            
            m_CostItem = int.Parse(columns[35]);
            
            m_ShopItemId = int.Parse(columns[36]);
            
            m_MaxTime = int.Parse(columns[37]);
            
            m_FakeObjId = int.Parse(columns[38]);
            
            // Marks the record complete, so property getters never call Init on it.
            mIsInit = true;
        }
        
        /// <summary>
        /// Returns the same value as ID and is usable right after Load in either mode, because it
        /// never triggers Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        
        /// <summary>
        /// Completes a delayed Load from the stored line. It repeats the eager parse except for
        /// column 0, which m_ID already holds. Its column layout must match Load's exactly, or the
        /// two modes would yield different records.
        /// </summary>
        private void Init()
        {
			string[] columns = dataRow.Split('\t');
            
            m_HighDropBoxId = int.Parse(columns[1]);
            
            m_LowDropBoxId = int.Parse(columns[2]);
            
            m_ThreeDropBox = int.Parse(columns[3]);
            
            m_MagicNum = int.Parse(columns[4]);
            
            m_LevelLimit = int.Parse(columns[5]);
            
            m_Param = int.Parse(columns[6]);
            
            m_Seq = int.Parse(columns[7]);
            
			m_ItemIdList.Add(int.Parse(columns[8]));
            
			m_ItemNumList.Add(int.Parse(columns[9]));
            
			m_ItemIdList.Add(int.Parse(columns[10]));
            
			m_ItemNumList.Add(int.Parse(columns[11]));
            
			m_ItemIdList.Add(int.Parse(columns[12]));
            
			m_ItemNumList.Add(int.Parse(columns[13]));
            
			m_ItemIdList.Add(int.Parse(columns[14]));
            
			m_ItemNumList.Add(int.Parse(columns[15]));
            
			m_ItemIdList.Add(int.Parse(columns[16]));
            
			m_ItemNumList.Add(int.Parse(columns[17]));
            
			m_ItemIdList.Add(int.Parse(columns[18]));
            
			m_ItemNumList.Add(int.Parse(columns[19]));
            
			m_ItemIdList.Add(int.Parse(columns[20]));
            
			m_ItemNumList.Add(int.Parse(columns[21]));
            
			m_ItemIdList.Add(int.Parse(columns[22]));
            
			m_ItemNumList.Add(int.Parse(columns[23]));
            
			m_ItemIdList.Add(int.Parse(columns[24]));
            
			m_ItemNumList.Add(int.Parse(columns[25]));
            
			m_ItemIdList.Add(int.Parse(columns[26]));
            
			m_ItemNumList.Add(int.Parse(columns[27]));
            
			m_ItemIdList.Add(int.Parse(columns[28]));
            
			m_ItemNumList.Add(int.Parse(columns[29]));
            
			m_ItemIdList.Add(int.Parse(columns[30]));
            
			m_ItemNumList.Add(int.Parse(columns[31]));
            
			m_ItemIdList.Add(int.Parse(columns[32]));
            
			m_ItemNumList.Add(int.Parse(columns[33]));
            
            m_BuyManyTime = int.Parse(columns[34]);
            
            m_CostItem = int.Parse(columns[35]);
            
            m_ShopItemId = int.Parse(columns[36]);
            
            m_MaxTime = int.Parse(columns[37]);
            
            m_FakeObjId = int.Parse(columns[38]);
            
            mIsInit = true;
            // Releases the stored line once it is parsed; mIsInit being true keeps Init from
            // running again afterwards.
            dataRow = string.Empty;
        }
        
        
        
        private int m_ID;
        
        private int m_HighDropBoxId;
        
        private int m_LowDropBoxId;
        
        private int m_ThreeDropBox;
        
        private int m_MagicNum;
        
        private int m_LevelLimit;
        
        private int m_Param;
        
        private int m_Seq;
        
        /// <summary>
        /// Both lists are created with the instance and filled by Add, not replaced, during
        /// parsing.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        
        private List<int> m_ItemNumList = new List<int>();
        
        private int m_BuyManyTime;
        
        private int m_CostItem;
        
        private int m_ShopItemId;
        
        private int m_MaxTime;
        
        private int m_FakeObjId;
        
        /// <summary>
        /// Stays false until a full parse has run. It is set by eager Load or by Init, and every
        /// getter except ID checks it.
        /// </summary>
        private bool mIsInit;
        
        /// <summary>
        /// Holds the raw line only between a delayed Load and the first Init; otherwise it is
        /// empty.
        /// </summary>
        private string dataRow = string.Empty;
        
        
    }
}


namespace Garrevex
{
    /// <summary>
    /// Adds no members of its own and takes all its behaviour from DataInstance closed over
    /// Tab_SYHJianBaoGe.
    /// </summary>
    public class Tab_SYHJianBaoGeProvider : DataInstance<Tab_SYHJianBaoGe>
    {
    }
}
