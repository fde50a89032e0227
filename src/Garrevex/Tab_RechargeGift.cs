/*
 * Holds one row of a tab-separated table: an Id, the integer Glod, four entries in ItemByJobList
 * and four reward id and count pairs split across two parallel lists. Load fills everything from
 * columns 0 to 13 unless DataProvider.IsDelayLoad is set. In that case it stores the line and
 * parses only the Id, and the first read of any other property runs Init to parse columns 1 to 13
 * and discard the line.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Tab_RechargeGift
    /// </summary>
    public class Tab_RechargeGift : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get{return m_Id;}
            set{m_Id = value;}
        }
        /// <summary>
        /// Column 1, parsed as an int. As with every lazy getter here, the first read on a
        /// delay-loaded row fills all fields, not just this one.
        /// </summary>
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
        /// Filled from columns 2 to 5 in order, so ItemByJobList[0] comes from column 2 and
        /// ItemByJobList[3] from column 5.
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
        /// Ids come from columns 6, 8, 10 and 12 and counts from columns 7, 9, 11 and 13. Index 2
        /// in each list is therefore the pair from columns 10 and 11.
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
                // Only the text before the first tab becomes the Id. Load then returns with
                // mIsInit false, which leaves the rest of the row for Init.
                this.m_Id = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                return;
            }
            
            string[] dataList = dataRow.Split('\t');
            m_Id = int.Parse(dataList[0]);
            
            m_Glod = int.Parse(dataList[1]);
            
            m_ItemByJobList.Add(int.Parse(dataList[2]));
            
            m_ItemByJobList.Add(int.Parse(dataList[3]));
            
            m_ItemByJobList.Add(int.Parse(dataList[4]));
            
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            // Each Add for an id is followed by the Add for its count, which keeps the two lists
            // equal in length after every pair.
            m_RewardItemIdList.Add(int.Parse(dataList[6]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[7]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[8]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[9]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[10]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[11]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[12]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[13]));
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
        /// Repeats Load's column mapping for columns 1 to 13 and must be kept in step with it. It
        /// depends on dataRow having been stored by a delayed Load.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            m_Glod = int.Parse(dataList[1]);
            
            m_ItemByJobList.Add(int.Parse(dataList[2]));
            
            m_ItemByJobList.Add(int.Parse(dataList[3]));
            
            m_ItemByJobList.Add(int.Parse(dataList[4]));
            
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[6]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[7]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[8]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[9]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[10]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[11]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[12]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[13]));
            // Reached only after every cell has parsed. Clearing dataRow on the next line causes
            // no problem because mIsInit now stops any further Init call.
            mIsInit = true;
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_RechargeGift
}//End namespace
