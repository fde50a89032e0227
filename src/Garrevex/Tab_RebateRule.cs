/*
 * Holds one row of a tab-separated table with an Id and three integer columns: MinimumRecharge,
 * TopUpRecharge and Ceiling. Load parses all four at once or, when DataProvider.IsDelayLoad is
 * set, parses only the Id from the text before the first tab and keeps the line. The other three
 * getters then call Init on first read, which parses columns 1 to 3 and clears the kept line.
 */
namespace Garrevex
{
    /// <summary>
    /// Tab_RebateRule
    /// </summary>
    public class Tab_RebateRule : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get{return m_Id;}
            set{m_Id = value;}
        }
        public int MinimumRecharge
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_MinimumRecharge;
            }
            set{m_MinimumRecharge = value;}
        }
        private int m_MinimumRecharge;
        public int TopUpRecharge
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_TopUpRecharge;
            }
            set{m_TopUpRecharge = value;}
        }
        private int m_TopUpRecharge;
        public int Ceiling
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_Ceiling;
            }
            set{m_Ceiling = value;}
        }
        private int m_Ceiling;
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
                // A line beginning with 3 followed by a tab yields Id 3 here; the remaining cells
                // stay unparsed until a getter needs them.
                this.m_Id = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                return;
            }
            
            string[] dataList = dataRow.Split('\t');
            m_Id = int.Parse(dataList[0]);
            
            m_MinimumRecharge = int.Parse(dataList[1]);
            
            m_TopUpRecharge = int.Parse(dataList[2]);
            
            m_Ceiling = int.Parse(dataList[3]);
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
        /// Must read the same column indexes as Load. mIsInit is set only after all three parses
        /// succeed, so a failing cell leaves Init to run again on the next read.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            m_MinimumRecharge = int.Parse(dataList[1]);
            
            m_TopUpRecharge = int.Parse(dataList[2]);
            
            m_Ceiling = int.Parse(dataList[3]);
            mIsInit = true;
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_RebateRule
}//End namespace
