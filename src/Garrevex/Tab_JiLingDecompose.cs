/*
 * Holds one row of a tab-separated table with four integer columns, parsed at once or deferred
 * until a field is read. In delay mode Load keeps the text and parses only Id. The DecomposeType,
 * MoneyType and MoneyNum getters call Init on first read, which parses columns 1 to 3 and clears
 * the text. The static Instance property forwards to DataInstance<Tab_JiLingDecompose>.Instance.
 */
namespace Garrevex
{
    public class Tab_JiLingDecompose : IDataUnit
    {
        /// <summary>
        /// Returns whatever DataInstance&lt;Tab_JiLingDecompose&gt;.Instance returns, so callers
        /// can reach it through the row class.
        /// </summary>
        public static DataInstance<Tab_JiLingDecompose> Instance
        {
            get { return DataInstance<Tab_JiLingDecompose>.Instance; }
        }

        #region 构造函数

       

        #endregion

        #region 属性

        private int m_Id;
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private int m_DecomposeType;
        public int DecomposeType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_DecomposeType;
            }
            set
            {
                m_DecomposeType = value;
            }
        }        

        private int m_MoneyType;
        public int MoneyType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MoneyType;
            }
            set
            {
                m_MoneyType = value;
            }
        }        

        private int m_MoneyNum;
        public int MoneyNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MoneyNum;
            }
            set
            {
                m_MoneyNum = value;
            }
        }        

        /// <summary>
        /// Stays false after a delayed Load until Init runs; Id reads do not consult it.
        /// </summary>
        private bool mIsInit = false;

        #endregion

        #region 加载

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For the row "12\t2\t1\t500", the text before the first tab, "12", becomes Id.
                // The other fields stay zero until Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // This path needs at least four columns, each parsable as an int, or the indexer or
            // int.Parse throws.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_DecomposeType = int.Parse(row[1]);
            m_MoneyType = int.Parse(row[2]);
            m_MoneyNum = int.Parse(row[3]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Parses the kept row, skipping column 0 since Load set Id. The example row gives
            // DecomposeType 2, MoneyType 1 and MoneyNum 500.
            string[] row = dataRow.Split('\t');

            m_DecomposeType = int.Parse(row[1]);
            m_MoneyType = int.Parse(row[2]);
            m_MoneyNum = int.Parse(row[3]);
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingDecomposeProvider : DataInstance<Tab_JiLingDecompose>
    {
        
    }
}
