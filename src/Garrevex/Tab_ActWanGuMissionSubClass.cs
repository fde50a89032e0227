/*
 * Holds one sixteen-column sub-category row. Column 1 is text, column 2 is the type and columns 3
 * to 14 fill a twelve-entry mission ID list in column order. Column 15 is the activity ID. Under
 * DataProvider.IsDelayLoad, Load parses only the ID and keeps the row. The first read of any other
 * property then calls Init to parse the rest and drop the text; otherwise Load parses everything
 * immediately.
 */
namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_二级分类
    /// </summary>
    public class Tab_ActWanGuMissionSubClass : IDataUnit
    {
        #region inner field

        //任务id
        private int m_ID;
        //分类名称（策划备用）
        private string m_Name;
        //种类（达成组成，0为 满足任务ID条件就行，1 满足任务ID条件，且必须按照序号顺序达成）
        private int m_Type;
        //包含任务id
        private System.Collections.Generic.List<int> m_MissionIDList = new System.Collections.Generic.List<int>();
        //对应活动id
        private int m_ActWanGuId;

        /// <summary>
        /// Guards Init. A failed Init leaves it false and the stored row intact, so the next read
        /// retries.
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

        //种类（达成组成，0为 满足任务ID条件就行，1 满足任务ID条件，且必须按照序号顺序达成）
        public int Type
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // Returned as parsed; no range check limits it to the values the field's comment
                // lists.
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        //包含任务id
        public System.Collections.Generic.List<int> MissionIDList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // Live list reference, not a copy; index 0 is column 3, so any ordering rule
                // applies to this list order.
                return m_MissionIDList;
            }
            set
            {
                m_MissionIDList = value;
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
        /// Appends to the existing list, so calling it twice on one instance yields 24 IDs. Needs
        /// at least sixteen cells, otherwise the index throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A row lacking a tab gives IndexOf -1 and makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_Name = items[1];
            m_Type = int.Parse(items[2]);
            // Twelve Adds run unconditionally, so the list always has twelve entries even when
            // trailing cells are 0. For example, the fifth mission comes from column 7.
            m_MissionIDList.Add( int.Parse(items[3]));
            m_MissionIDList.Add( int.Parse(items[4]));
            m_MissionIDList.Add( int.Parse(items[5]));
            m_MissionIDList.Add( int.Parse(items[6]));
            m_MissionIDList.Add( int.Parse(items[7]));
            m_MissionIDList.Add( int.Parse(items[8]));
            m_MissionIDList.Add( int.Parse(items[9]));
            m_MissionIDList.Add( int.Parse(items[10]));
            m_MissionIDList.Add( int.Parse(items[11]));
            m_MissionIDList.Add( int.Parse(items[12]));
            m_MissionIDList.Add( int.Parse(items[13]));
            m_MissionIDList.Add( int.Parse(items[14]));
            m_ActWanGuId = int.Parse(items[15]);

            // Stops getters from calling Init, which in eager mode would split an empty dataRow
            // and fail on items[1].
            mIsInit = true;

        }

        /// <summary>
        /// Reads ID, which skips Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion

        private string dataRow = string.Empty;

        /// <summary>
        /// Parses columns 1 to 15 exactly as Load does; the two must change together.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_Name = items[1];
        m_Type = int.Parse(items[2]);
        m_MissionIDList.Add( int.Parse(items[3]));
        m_MissionIDList.Add( int.Parse(items[4]));
        m_MissionIDList.Add( int.Parse(items[5]));
        m_MissionIDList.Add( int.Parse(items[6]));
        m_MissionIDList.Add( int.Parse(items[7]));
        m_MissionIDList.Add( int.Parse(items[8]));
        m_MissionIDList.Add( int.Parse(items[9]));
        m_MissionIDList.Add( int.Parse(items[10]));
        m_MissionIDList.Add( int.Parse(items[11]));
        m_MissionIDList.Add( int.Parse(items[12]));
        m_MissionIDList.Add( int.Parse(items[13]));
        m_MissionIDList.Add( int.Parse(items[14]));
        m_ActWanGuId = int.Parse(items[15]);

            mIsInit = true;
            // Frees the stored text after a successful parse.
            dataRow = string.Empty;
            }
    }
}
