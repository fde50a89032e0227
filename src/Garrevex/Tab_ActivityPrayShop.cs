/*
 * Holds one 34-column shop row. Columns 0 to 3 are the ID, trigger ID and a minimum/maximum pair.
 * Columns 4 to 33 are ten triplets spread over three parallel lists: item, cost and purchase
 * limit. Load parses the row at once, or under DataProvider.IsDelayLoad keeps the text and parses
 * only the Id. Then the first read of another property calls Init, which parses the remaining
 * columns and clears the text. GetId reads Id, so looking up a row never forces the full parse.
 */
namespace Garrevex
{
    /// <summary>
    /// 祈神商店配置
    /// </summary>
    public class Tab_ActivityPrayShop : IDataUnit
    {
        #region inner field

        //商品Id(祈神商店ID)
        private int m_Id;
        //触发器ID
        private int m_TriggerId;
        //服务器等级最小
        private int m_WorldLvMin;
        //服务器等级最大
        private int m_WorldLvMax;
        //物品组(掉落type)
        private System.Collections.Generic.List<int> m_ChangeItemList = new System.Collections.Generic.List<int>();
        //消耗组
        private System.Collections.Generic.List<int> m_CostNumList = new System.Collections.Generic.List<int>();
        //限购组
        private System.Collections.Generic.List<int> m_LimitList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Each lazy getter checks this before returning; after a completed Init or eager Load it
        /// is true and Init is never called again.
        /// </summary>
        private bool mIsInit;

        #endregion

        #region property
        //商品Id(祈神商店ID)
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

        //触发器ID
        public int TriggerId
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_TriggerId;
            }
            set
            {
                m_TriggerId = value;
            }
        }

        //服务器等级最小
        public int WorldLvMin
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // The minimum and maximum are parsed independently; nothing here checks that the
                // minimum does not exceed the maximum.
                return m_WorldLvMin;
            }
            set
            {
                m_WorldLvMin = value;
            }
        }

        //服务器等级最大
        public int WorldLvMax
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_WorldLvMax;
            }
            set
            {
                m_WorldLvMax = value;
            }
        }

        //物品组(掉落type)
        public System.Collections.Generic.List<int> ChangeItemList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // All three list getters return live references; since the lists are indexed in
                // step, editing one without the others breaks the slot alignment.
                return m_ChangeItemList;
            }
            set
            {
                m_ChangeItemList = value;
            }
        }

        //消耗组
        public System.Collections.Generic.List<int> CostNumList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_CostNumList;
            }
            set
            {
                m_CostNumList = value;
            }
        }

        //限购组
        public System.Collections.Generic.List<int> LimitList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_LimitList;
            }
            set
            {
                m_LimitList = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Both branches append, so a second call on the same instance doubles every list to twenty
        /// entries. A row with under 34 cells throws IndexOutOfRangeException, and a non-numeric
        /// cell throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Reads the leading cell only; with no tab in the row, IndexOf returns -1 and
                // Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_Id = int.Parse(items[0]);
            m_TriggerId = int.Parse(items[1]);
            m_WorldLvMin = int.Parse(items[2]);
            m_WorldLvMax = int.Parse(items[3]);
            // Triplet k uses columns 4 + 3k, 5 + 3k and 6 + 3k for item, cost and limit. For
            // example, k = 2 reads columns 10, 11 and 12 into index 2 of each list.
            m_ChangeItemList.Add( int.Parse(items[4]));
            m_CostNumList.Add( int.Parse(items[5]));
            m_LimitList.Add( int.Parse(items[6]));
            m_ChangeItemList.Add( int.Parse(items[7]));
            m_CostNumList.Add( int.Parse(items[8]));
            m_LimitList.Add( int.Parse(items[9]));
            m_ChangeItemList.Add( int.Parse(items[10]));
            m_CostNumList.Add( int.Parse(items[11]));
            m_LimitList.Add( int.Parse(items[12]));
            m_ChangeItemList.Add( int.Parse(items[13]));
            m_CostNumList.Add( int.Parse(items[14]));
            m_LimitList.Add( int.Parse(items[15]));
            m_ChangeItemList.Add( int.Parse(items[16]));
            m_CostNumList.Add( int.Parse(items[17]));
            m_LimitList.Add( int.Parse(items[18]));
            m_ChangeItemList.Add( int.Parse(items[19]));
            m_CostNumList.Add( int.Parse(items[20]));
            m_LimitList.Add( int.Parse(items[21]));
            m_ChangeItemList.Add( int.Parse(items[22]));
            m_CostNumList.Add( int.Parse(items[23]));
            m_LimitList.Add( int.Parse(items[24]));
            m_ChangeItemList.Add( int.Parse(items[25]));
            m_CostNumList.Add( int.Parse(items[26]));
            m_LimitList.Add( int.Parse(items[27]));
            m_ChangeItemList.Add( int.Parse(items[28]));
            m_CostNumList.Add( int.Parse(items[29]));
            m_LimitList.Add( int.Parse(items[30]));
            m_ChangeItemList.Add( int.Parse(items[31]));
            m_CostNumList.Add( int.Parse(items[32]));
            // The last triplet, k = 9, ends at column 33. Each list now has exactly ten entries,
            // with empty slots stored as whatever number the cell holds, such as 0.
            m_LimitList.Add( int.Parse(items[33]));

            // Marks the eagerly parsed record complete. Otherwise a getter would call Init on the
            // empty dataRow and fail at items[1].
            mIsInit = true;

        }

        public int GetId()
        {
            // Returns the Id property, whose getter never calls Init.
            return Id;
        }
        #endregion

        /// <summary>
        /// Holds the raw row only while a delayed parse is pending.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Repeats the eager branch of Load for columns 1 to 33 in the same triplet order. Column 0
        /// was already parsed, and both copies must stay identical.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_TriggerId = int.Parse(items[1]);
        m_WorldLvMin = int.Parse(items[2]);
        m_WorldLvMax = int.Parse(items[3]);
        m_ChangeItemList.Add( int.Parse(items[4]));
        m_CostNumList.Add( int.Parse(items[5]));
        m_LimitList.Add( int.Parse(items[6]));
        m_ChangeItemList.Add( int.Parse(items[7]));
        m_CostNumList.Add( int.Parse(items[8]));
        m_LimitList.Add( int.Parse(items[9]));
        m_ChangeItemList.Add( int.Parse(items[10]));
        m_CostNumList.Add( int.Parse(items[11]));
        m_LimitList.Add( int.Parse(items[12]));
        m_ChangeItemList.Add( int.Parse(items[13]));
        m_CostNumList.Add( int.Parse(items[14]));
        m_LimitList.Add( int.Parse(items[15]));
        m_ChangeItemList.Add( int.Parse(items[16]));
        m_CostNumList.Add( int.Parse(items[17]));
        m_LimitList.Add( int.Parse(items[18]));
        m_ChangeItemList.Add( int.Parse(items[19]));
        m_CostNumList.Add( int.Parse(items[20]));
        m_LimitList.Add( int.Parse(items[21]));
        m_ChangeItemList.Add( int.Parse(items[22]));
        m_CostNumList.Add( int.Parse(items[23]));
        m_LimitList.Add( int.Parse(items[24]));
        m_ChangeItemList.Add( int.Parse(items[25]));
        m_CostNumList.Add( int.Parse(items[26]));
        m_LimitList.Add( int.Parse(items[27]));
        m_ChangeItemList.Add( int.Parse(items[28]));
        m_CostNumList.Add( int.Parse(items[29]));
        m_LimitList.Add( int.Parse(items[30]));
        m_ChangeItemList.Add( int.Parse(items[31]));
        m_CostNumList.Add( int.Parse(items[32]));
        m_LimitList.Add( int.Parse(items[33]));

            mIsInit = true;
            // Drops the raw row once all 34 cells are stored; with mIsInit true, Init is not
            // reached again.
            dataRow = string.Empty;
            }
    }
}
