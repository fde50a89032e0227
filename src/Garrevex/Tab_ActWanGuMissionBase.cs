/*
 * Holds one fifteen-column task row, all integers, with column 2 read as a long. Columns 3 to 10
 * fill two parallel lists of four bonus IDs and four amounts. Load parses the row at once, or
 * under DataProvider.IsDelayLoad keeps the text and parses only the ID. Any other property then
 * calls Init on its first read to parse the rest and discard the text.
 */
namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_任务表
    /// </summary>
    public class Tab_ActWanGuMissionBase : IDataUnit
    {
        #region inner field

        //任务id
        private int m_ID;
        //文本明ID
        private int m_StrDictID;
        //目标数量
        private long m_GoalNum;
        //奖励组
        private System.Collections.Generic.List<int> m_BonusIDList = new System.Collections.Generic.List<int>();
        //奖励数量
        private System.Collections.Generic.List<int> m_BonusNumList = new System.Collections.Generic.List<int>();
        //奖励积分
        private int m_RewardPoint;
        //所属一级分类
        private int m_ClassID;
        //所属二级分类
        private int m_SubClassID;
        //对应活动id
        private int m_ActWanGuId;

        /// <summary>
        /// True once every column is parsed. The getters test it before returning, so Init runs on
        /// the first lazy read and not after it succeeds.
        /// </summary>
        private bool mIsInit;

        #endregion

        #region property
        //任务id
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

        //文本明ID
        public int StrDictID
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_StrDictID;
            }
            set
            {
                m_StrDictID = value;
            }
        }

        //目标数量
        public long GoalNum
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_GoalNum;
            }
            set
            {
                m_GoalNum = value;
            }
        }

        //奖励组
        public System.Collections.Generic.List<int> BonusIDList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // Returns the live list rather than a copy, so a caller that edits it changes this
                // cached record.
                return m_BonusIDList;
            }
            set
            {
                m_BonusIDList = value;
            }
        }

        //奖励数量
        public System.Collections.Generic.List<int> BonusNumList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_BonusNumList;
            }
            set
            {
                m_BonusNumList = value;
            }
        }

        //奖励积分
        public int RewardPoint
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_RewardPoint;
            }
            set
            {
                m_RewardPoint = value;
            }
        }

        //所属一级分类
        public int ClassID
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_ClassID;
            }
            set
            {
                m_ClassID = value;
            }
        }

        //所属二级分类
        public int SubClassID
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_SubClassID;
            }
            set
            {
                m_SubClassID = value;
            }
        }

        //对应活动id
        public int ActWanGuId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_ActWanGuId;
            }
            set
            {
                m_ActWanGuId = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Both branches append to lists created with the fields, so each instance expects one
        /// Load; a second eager call would leave eight entries per list. Missing or non-numeric
        /// cells throw from int.Parse or from the array index.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Parses up to the first tab; a row without a tab throws
                // ArgumentOutOfRangeException from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_StrDictID = int.Parse(items[1]);
            // Read as long, so goals above 2147483647 load; a value past the long range throws
            // OverflowException.
            m_GoalNum = long.Parse(items[2]);
            // Cells alternate ID and amount, so index k of BonusIDList pairs with index k of
            // BonusNumList. For example, k = 1 comes from columns 5 and 6. Both lists always get
            // four entries, zeros included.
            m_BonusIDList.Add( int.Parse(items[3]));
            m_BonusNumList.Add( int.Parse(items[4]));
            m_BonusIDList.Add( int.Parse(items[5]));
            m_BonusNumList.Add( int.Parse(items[6]));
            m_BonusIDList.Add( int.Parse(items[7]));
            m_BonusNumList.Add( int.Parse(items[8]));
            m_BonusIDList.Add( int.Parse(items[9]));
            m_BonusNumList.Add( int.Parse(items[10]));
            m_RewardPoint = int.Parse(items[11]);
            m_ClassID = int.Parse(items[12]);
            m_SubClassID = int.Parse(items[13]);
            m_ActWanGuId = int.Parse(items[14]);

            // Keeps getters from calling Init, which would split the empty dataRow and fail on
            // items[1].
            mIsInit = true;

        }

        /// <summary>
        /// Uses ID, whose getter skips Init, so a delay-loaded row stays unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion

        /// <summary>
        /// Non-empty only between a delayed Load and the Init it defers.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Must keep the same column indexes as the eager branch of Load. It skips column 0 because
        /// Load already stored m_ID.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_StrDictID = int.Parse(items[1]);
        m_GoalNum = long.Parse(items[2]);
        m_BonusIDList.Add( int.Parse(items[3]));
        m_BonusNumList.Add( int.Parse(items[4]));
        m_BonusIDList.Add( int.Parse(items[5]));
        m_BonusNumList.Add( int.Parse(items[6]));
        m_BonusIDList.Add( int.Parse(items[7]));
        m_BonusNumList.Add( int.Parse(items[8]));
        m_BonusIDList.Add( int.Parse(items[9]));
        m_BonusNumList.Add( int.Parse(items[10]));
        m_RewardPoint = int.Parse(items[11]);
        m_ClassID = int.Parse(items[12]);
        m_SubClassID = int.Parse(items[13]);
        m_ActWanGuId = int.Parse(items[14]);

            mIsInit = true;
            // Drops the raw row after parsing; mIsInit set above prevents a second pass over the
            // empty string.
            dataRow = string.Empty;
            }
    }
}
