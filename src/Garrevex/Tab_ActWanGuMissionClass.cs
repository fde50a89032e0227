/*
 * Holds one nine-column category row. Column 1 is kept as text, columns 2 to 6 become a five-entry
 * list of sub-category IDs, and columns 7 and 8 are ints. Load parses everything at once, or under
 * DataProvider.IsDelayLoad parses only the ID and leaves the rest to Init. Init runs on the first
 * read of any other property and discards the stored text.
 */
namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_一级分类
    /// </summary>
    public class Tab_ActWanGuMissionClass : IDataUnit
    {
        #region inner field

        //任务id
        private int m_ID;
        //分类名称（策划备用）
        private string m_Name;
        //包含二级分类id
        private System.Collections.Generic.List<int> m_SubClassIDList = new System.Collections.Generic.List<int>();
        //对应活动id
        private int m_ActWanGuId;
        //奖励过期时间，活动开启天数
        private int m_LimitDay;

        /// <summary>
        /// False for a delay-loaded row until Init finishes, which is what makes each getter call
        /// Init.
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

        //分类名称（策划备用）
        public string Name
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        //包含二级分类id
        public System.Collections.Generic.List<int> SubClassIDList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // The list is returned by reference, so changes by a caller persist in this
                // record.
                return m_SubClassIDList;
            }
            set
            {
                m_SubClassIDList = value;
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

        //奖励过期时间，活动开启天数
        public int LimitDay
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_LimitDay;
            }
            set
            {
                m_LimitDay = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// A second call appends five more sub-category IDs, so each instance is loaded once. A
        /// short row throws IndexOutOfRangeException and a non-numeric cell throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Substring(0, IndexOf('\t')) throws when the row has no tab, because IndexOf
                // returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_Name = items[1];
            // List index k holds column k + 2; an unused slot still adds its parsed value, such as
            // 0, so the count is always five.
            m_SubClassIDList.Add( int.Parse(items[2]));
            m_SubClassIDList.Add( int.Parse(items[3]));
            m_SubClassIDList.Add( int.Parse(items[4]));
            m_SubClassIDList.Add( int.Parse(items[5]));
            m_SubClassIDList.Add( int.Parse(items[6]));
            m_ActWanGuId = int.Parse(items[7]);
            m_LimitDay = int.Parse(items[8]);

            mIsInit = true;

        }

        /// <summary>
        /// Returns ID without calling Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion

        private string dataRow = string.Empty;

        /// <summary>
        /// Same indexes as Load's eager branch minus column 0; an edit to one must be copied to the
        /// other.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_Name = items[1];
        m_SubClassIDList.Add( int.Parse(items[2]));
        m_SubClassIDList.Add( int.Parse(items[3]));
        m_SubClassIDList.Add( int.Parse(items[4]));
        m_SubClassIDList.Add( int.Parse(items[5]));
        m_SubClassIDList.Add( int.Parse(items[6]));
        m_ActWanGuId = int.Parse(items[7]);
        m_LimitDay = int.Parse(items[8]);

            mIsInit = true;
            // Releases the raw row; the flag above prevents Init from running on the now-empty
            // string.
            dataRow = string.Empty;
            }
    }
}
