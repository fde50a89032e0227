/*
 * Holds one four-column row: an Id, a countdown in seconds, a money type and an amount. It uses
 * the same two-mode loading as the other rows. Load either parses all four columns or, under
 * DataProvider.IsDelayLoad, keeps the raw text and parses only the Id. Each getter other than Id
 * then calls Init on its first read.
 */
namespace Garrevex
{
    /// <summary>
    /// 世界BOSS点赞
    /// </summary>
    public class Tab_WorldBossLike : IDataUnit 
    {
        #region Variables for internal use
        private int m_Id;
        private int m_CountDownSeconds;
        private int m_MoneyType;
        private int m_MoneyNum;
        private bool mIsInit;
        #endregion

        #region Properties
        /// <summary>
        /// Data id 1-超级神
        /// </summary>
        public int Id
        {
            // Column 0, set by Load in both modes, so no Init check is needed.
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        /// <summary>
        /// 倒计时时间(秒)
        /// </summary>
        public int CountDownSeconds
        {
            // Column 1, an int count of seconds. A blank cell makes int.Parse throw
            // FormatException.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_CountDownSeconds;
            }
            set
            {
                this.m_CountDownSeconds = value;
            }
        }
        /// <summary>
        /// 货币类型
        /// </summary>
        public int MoneyType
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_MoneyType;
            }
            set
            {
                this.m_MoneyType = value;
            }
        }
        /// <summary>
        /// 消耗的货币数量
        /// </summary>
        public int MoneyNum
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_MoneyNum;
            }
            set
            {
                this.m_MoneyNum = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize an instance
        /// </summary>
        /// <param name="dataRow">a string of a data row</param>
        public void Load(string dataRow)
        {
            // Delayed mode: for the row 1, 30, 0, 5 joined by tabs, IndexOf gives 1 and
            // Substring(0, 1) yields Id 1. A row with no tab throws ArgumentOutOfRangeException.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Cells past index 3 are ignored. Fewer than four cells throws
            // IndexOutOfRangeException.
            string[] args = dataRow.Split('\t');
            
            this.m_Id = int.Parse(args[0]);
            this.m_CountDownSeconds = int.Parse(args[1]);
            this.m_MoneyType = int.Parse(args[2]);
            this.m_MoneyNum = int.Parse(args[3]);
            this.mIsInit = true;
        }        

        public int GetId()
        {
            return this.Id;
        }

        #endregion
        
        #region Private methods
        private string dataRow = string.Empty;

        /// <summary>
        /// Init an instance
        /// </summary>
        private void Init()
        {
			// Needs a prior delayed Load. With an empty dataRow, args has one element and args[1]
			// throws.
			string[] args = this.dataRow.Split('\t');
            
            this.m_CountDownSeconds = int.Parse(args[1]);
            this.m_MoneyType = int.Parse(args[2]);
            this.m_MoneyNum = int.Parse(args[3]);
            this.mIsInit = true;
            // Drops the kept row once the three values are stored. Setting mIsInit first stops
            // later getters from calling Init on the empty string.
            this.dataRow = string.Empty;
        }
        #endregion
    }
}
