/*
 * Holds one row of a tab-separated table with columns 0 to 19: the Id, four integers (Index,
 * WorldLvMin, WorldLvMax and Glod), four ItemByJobList entries, five reward id and count pairs,
 * and the string BigFake. Its column layout matches the first twenty columns of
 * Tab_RealPayTotalRecharge, except that Glod sits where that class reads RechargeNum. Load parses
 * the row whole or, when DataProvider.IsDelayLoad is set, parses only the Id and stores the line.
 * The other getters then call Init on first read, which parses columns 1 to 19 once and clears the
 * stored line.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Tab_RechargeNew
    /// </summary>
    public class Tab_RechargeNew : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// Id has no Init check because both Load paths set m_Id, so reading it or calling GetId
        /// leaves the deferred columns unparsed.
        /// </summary>
        public int Id
        {
            get{return m_Id;}
            set{m_Id = value;}
        }
        public int Index
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_Index;
            }
            // Assigning through a setter does not set mIsInit. On a delay-loaded row the next
            // getter still runs Init and overwrites the assigned value with the parsed one.
            set{m_Index = value;}
        }
        private int m_Index;
        public int WorldLvMin
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_WorldLvMin;
            }
            set{m_WorldLvMin = value;}
        }
        private int m_WorldLvMin;
        public int WorldLvMax
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_WorldLvMax;
            }
            set{m_WorldLvMax = value;}
        }
        private int m_WorldLvMax;
        public int Glod
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_Glod;
            }
            set{m_Glod = value;}
        }
        private int m_Glod;
        /// <summary>
        /// Receives columns 5 to 8, appended in order, giving four entries in all.
        /// </summary>
        private List<int> m_ItemByJobList = new List<int>();
        public List<int> ItemByJobList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_ItemByJobList;
            }
            set{m_ItemByJobList = value;}
        }
        /// <summary>
        /// Ids come from columns 9, 11, 13, 15 and 17, and the matching counts from columns 10 to
        /// 18 go into RewardItemNumList. Index 4 in both lists is therefore the pair from columns
        /// 17 and 18.
        /// </summary>
        private List<int> m_RewardItemIdList = new List<int>();
        public List<int> RewardItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardItemIdList;
            }
            set{m_RewardItemIdList = value;}
        }
        private List<int> m_RewardItemNumList = new List<int>();
        public List<int> RewardItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardItemNumList;
            }
            set{m_RewardItemNumList = value;}
        }
        /// <summary>
        /// Column 19, taken as text without conversion; a line that ends after column 18 makes
        /// dataList[19] throw IndexOutOfRangeException.
        /// </summary>
        public string BigFake
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_BigFake;
            }
            set{m_BigFake = value;}
        }
        private string m_BigFake;
        #region Load & Init
        private bool mIsInit;
        private string dataRow = string.Empty;
        
        /// <summary>
        /// The load.
        /// </summary>
        /// <param name="dataRow">Data row.</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a line beginning with 12 followed by a tab, this stores Id 12. If the line
                // has no tab, IndexOf gives -1 and Substring throws ArgumentOutOfRangeException.
                this.m_Id = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                return;
            }
            
            // Split keeps empty cells, so each fixed index below refers to the same column even
            // when some cells are blank; int.Parse still throws on those blank cells.
            string[] dataList = dataRow.Split('\t');
            m_Id = int.Parse(dataList[0]);
            
            m_Index = int.Parse(dataList[1]);
            
            m_WorldLvMin = int.Parse(dataList[2]);
            
            m_WorldLvMax = int.Parse(dataList[3]);
            
            m_Glod = int.Parse(dataList[4]);
            
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            m_ItemByJobList.Add(int.Parse(dataList[6]));
            
            m_ItemByJobList.Add(int.Parse(dataList[7]));
            
            m_ItemByJobList.Add(int.Parse(dataList[8]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[9]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[10]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[11]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[12]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[13]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[14]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[15]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[16]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[17]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[18]));
            
            m_BigFake = dataList[19];
            // Set only after all twenty cells have parsed, so an exception leaves the row marked
            // as not initialised.
            mIsInit = true;
        }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>The identifier.</returns>
        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Mirrors Load from column 1 onward, skipping column 0 because the delayed Load already
        /// set m_Id. Any change to the column layout must be made in both methods.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            m_Index = int.Parse(dataList[1]);
            
            m_WorldLvMin = int.Parse(dataList[2]);
            
            m_WorldLvMax = int.Parse(dataList[3]);
            
            m_Glod = int.Parse(dataList[4]);
            
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            m_ItemByJobList.Add(int.Parse(dataList[6]));
            
            m_ItemByJobList.Add(int.Parse(dataList[7]));
            
            m_ItemByJobList.Add(int.Parse(dataList[8]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[9]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[10]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[11]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[12]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[13]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[14]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[15]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[16]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[17]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[18]));
            
            m_BigFake = dataList[19];
            mIsInit = true;
            // Releases the stored line once it has been parsed; mIsInit being true now prevents
            // Init from running again on the empty string.
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_RechargeNew
}//End namespace
