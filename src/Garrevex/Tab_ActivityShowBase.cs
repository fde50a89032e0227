/*
 * Holds one twelve-column display template row. Column 1 is text, column 2 is an int, columns 3 to
 * 10 form an eight-entry effect ID list and column 11 is an int. Load either parses it all at once
 * or, under DataProvider.IsDelayLoad, parses only the ID and stores the row. Init then parses the
 * rest on the first read of any other property and discards the text.
 */
namespace Garrevex
{
    /// <summary>
    /// 宴会-展示模板
    /// </summary>
    public class Tab_ActivityShowBase : IDataUnit
    {
        #region inner field

        //ID
        private int m_ID;
        //名称
        private string m_Name;
        //解锁等级
        private int m_UnLockLevel;
        //效果列表
        private System.Collections.Generic.List<int> m_EffectIDList = new System.Collections.Generic.List<int>();
        //假物体资源ID
        private int m_FakeObjShowId;

        /// <summary>
        /// Stays false for a delay-loaded row until Init completes; a failed Init leaves it false
        /// so the next read retries.
        /// </summary>
        private bool mIsInit;

        #endregion

        #region property
        //ID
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

        //名称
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

        //解锁等级
        public int UnLockLevel
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_UnLockLevel;
            }
            set
            {
                m_UnLockLevel = value;
            }
        }

        //效果列表
        public System.Collections.Generic.List<int> EffectIDList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // Returned by reference; list index k holds column k + 3.
                return m_EffectIDList;
            }
            set
            {
                m_EffectIDList = value;
            }
        }

        //假物体资源ID
        public int FakeObjShowId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_FakeObjShowId;
            }
            set
            {
                m_FakeObjShowId = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Appends eight effect IDs per call, so a second call on the same instance yields sixteen.
        /// Too few cells or a non-numeric cell throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A row with no tab makes Substring(0, -1) throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_Name = items[1];
            m_UnLockLevel = int.Parse(items[2]);
            // All eight Adds always run, so the list has eight entries, including zero cells. For
            // example, the sixth effect comes from column 8.
            m_EffectIDList.Add( int.Parse(items[3]));
            m_EffectIDList.Add( int.Parse(items[4]));
            m_EffectIDList.Add( int.Parse(items[5]));
            m_EffectIDList.Add( int.Parse(items[6]));
            m_EffectIDList.Add( int.Parse(items[7]));
            m_EffectIDList.Add( int.Parse(items[8]));
            m_EffectIDList.Add( int.Parse(items[9]));
            m_EffectIDList.Add( int.Parse(items[10]));
            m_FakeObjShowId = int.Parse(items[11]);

            // Keeps getters from calling Init on the empty dataRow.
            mIsInit = true;

        }

        /// <summary>
        /// Returns ID without triggering Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion

        private string dataRow = string.Empty;

        /// <summary>
        /// Mirrors Load's eager branch for columns 1 to 11; keep the two in step.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_Name = items[1];
        m_UnLockLevel = int.Parse(items[2]);
        m_EffectIDList.Add( int.Parse(items[3]));
        m_EffectIDList.Add( int.Parse(items[4]));
        m_EffectIDList.Add( int.Parse(items[5]));
        m_EffectIDList.Add( int.Parse(items[6]));
        m_EffectIDList.Add( int.Parse(items[7]));
        m_EffectIDList.Add( int.Parse(items[8]));
        m_EffectIDList.Add( int.Parse(items[9]));
        m_EffectIDList.Add( int.Parse(items[10]));
        m_FakeObjShowId = int.Parse(items[11]);

            mIsInit = true;
            // Frees the raw row after parsing.
            dataRow = string.Empty;
            }
    }
}
