/*
 * Holds one row of a tab-separated table, with the key ID in column 0 and the integer RewardMD in
 * column 1. Load parses both at once or, when DataProvider.IsDelayLoad is set, parses only ID. In
 * that case it keeps the line so the RewardMD getter can parse column 1 through Init on first
 * read.
 */
namespace Garrevex
{
    /// <summary>
    /// Tab_RechargeAndConsumeBase
    /// </summary>
    public class Tab_RechargeAndConsumeBase : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get{return m_ID;}
            set{m_ID = value;}
        }
        public int RewardMD
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardMD;
            }
            set{m_RewardMD = value;}
        }
        private int m_RewardMD;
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
                this.m_ID = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                return;
            }
            
            string[] dataList = dataRow.Split('\t');
            m_ID = int.Parse(dataList[0]);
            
            m_RewardMD = int.Parse(dataList[1]);
            mIsInit = true;
        }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>The identifier.</returns>
        public int GetId()
        {
            // Reads ID directly, so looking up a delay-loaded row by key never triggers Init.
            return ID;
        }
        
        /// <summary>
        /// Only column 1 is parsed here, since ID was already set; a line with no second cell makes
        /// the index lookup throw.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            m_RewardMD = int.Parse(dataList[1]);
            mIsInit = true;
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_RechargeAndConsumeBase
}//End namespace
