/*
 * Holds one row of an eleven-column, tab-separated config table. Column 7 is kept as text and
 * every other column is parsed as an int. Load either fills every field at once or, when
 * DataProvider.IsDelayLoad is set, stores the raw row and parses only the leading ID. In the
 * delayed case, the first read of any property other than ID calls Init. Init parses the stored
 * row, sets mIsInit and drops the text, so later reads just return the fields.
 */
namespace Garrevex
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class Tab_ActWanGuConfig : IDataUnit
    {
        #region inner field

        //配置表ID
        private int m_ID;
        //解锁需要的锭龟数量-999则不可以解锁
        private int m_PropUnlockCost;
        //活动奖励上限
        private int m_BaoXiangId;
        //解锁奖励
        private int m_PropRewardId;
        //土地达到上限奖励ID
        private int m_PropRewardMaxId;
        //锭龟消耗物品类型
        private int m_PropLevelCostItemId;
        //活动名
        private int m_NameID;
        //标题
        private string m_SprTitle;
        //描述
        private int m_DesID;
        //土地需要锭龟数量
        private int m_PropCostNum;
        //开始增加每秒的经验
        private int m_PropAddExp;

        /// <summary>
        /// Set by the eager branch of Load or by a completed Init. If parsing throws partway, it
        /// stays false, and the next property read tries Init again on the still-stored row.
        /// </summary>
        private bool mIsInit;

        #endregion

        #region property
        //配置表ID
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

        //解锁需要的锭龟数量-999则不可以解锁
        public int PropUnlockCost
        {
            get
            {
                // Setters never touch mIsInit. Under delayed loading, a value assigned before the
                // first lazy read is overwritten when this Init call parses the stored row.
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropUnlockCost;
            }
            set
            {
                m_PropUnlockCost = value;
            }
        }

        //活动奖励上限
        public int BaoXiangId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_BaoXiangId;
            }
            set
            {
                m_BaoXiangId = value;
            }
        }

        //解锁奖励
        public int PropRewardId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropRewardId;
            }
            set
            {
                m_PropRewardId = value;
            }
        }

        //土地达到上限奖励ID
        public int PropRewardMaxId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropRewardMaxId;
            }
            set
            {
                m_PropRewardMaxId = value;
            }
        }

        //锭龟消耗物品类型
        public int PropLevelCostItemId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropLevelCostItemId;
            }
            set
            {
                m_PropLevelCostItemId = value;
            }
        }

        //活动名
        public int NameID
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_NameID;
            }
            set
            {
                m_NameID = value;
            }
        }

        //标题
        public string SprTitle
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_SprTitle;
            }
            set
            {
                m_SprTitle = value;
            }
        }

        //描述
        public int DesID
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_DesID;
            }
            set
            {
                m_DesID = value;
            }
        }

        //土地需要锭龟数量
        public int PropCostNum
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropCostNum;
            }
            set
            {
                m_PropCostNum = value;
            }
        }

        //开始增加每秒的经验
        public int PropAddExp
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PropAddExp;
            }
            set
            {
                m_PropAddExp = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Expects exactly one tab-separated row. An empty or non-numeric cell makes int.Parse
        /// throw FormatException, and fewer than eleven cells throws IndexOutOfRangeException. In
        /// eager mode this happens here; in delayed mode it happens on the first lazy read.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "12\t5\t..." gives 12. A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_PropUnlockCost = int.Parse(items[1]);
            m_BaoXiangId = int.Parse(items[2]);
            m_PropRewardId = int.Parse(items[3]);
            m_PropRewardMaxId = int.Parse(items[4]);
            m_PropLevelCostItemId = int.Parse(items[5]);
            m_NameID = int.Parse(items[6]);
            m_SprTitle = items[7];
            m_DesID = int.Parse(items[8]);
            m_PropCostNum = int.Parse(items[9]);
            m_PropAddExp = int.Parse(items[10]);

            // Without this flag, a getter would call Init, split the empty dataRow into a single
            // cell and throw on items[1].
            mIsInit = true;

        }

        /// <summary>
        /// Reads ID, which never calls Init, so it leaves a delay-loaded row unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion

        /// <summary>
        /// Raw row held between a delayed Load and Init; it is empty at every other time.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Repeats the eager branch of Load for columns 1 to 10 and skips column 0, since m_ID is
        /// already set. Change both places together when the column layout changes.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_PropUnlockCost = int.Parse(items[1]);
        m_BaoXiangId = int.Parse(items[2]);
        m_PropRewardId = int.Parse(items[3]);
        m_PropRewardMaxId = int.Parse(items[4]);
        m_PropLevelCostItemId = int.Parse(items[5]);
        m_NameID = int.Parse(items[6]);
        m_SprTitle = items[7];
        m_DesID = int.Parse(items[8]);
        m_PropCostNum = int.Parse(items[9]);
        m_PropAddExp = int.Parse(items[10]);

            mIsInit = true;
            // Frees the raw text once it is parsed. The mIsInit flag set just above keeps Init
            // from ever splitting this empty string.
            dataRow = string.Empty;
            }
    }
}
