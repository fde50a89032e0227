/*
 * Holds one row of a tab-separated table with five integer columns, either parsed at once or kept
 * as text until a field is first read. Load chooses by DataProvider.IsDelayLoad: in delay mode it
 * keeps the row and parses only the leading Id, otherwise it splits and fills every field. Each
 * getter other than Id calls Init while mIsInit is false. Init parses columns 1 to 4 and drops the
 * stored text. The provider class adds nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_JiLingAttrPercentLevelUp : IDataUnit
    {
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

        private int m_CostItemId;
        public int CostItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostItemId;
            }
            set
            {
                m_CostItemId = value;
            }
        }

        private int m_CostItemNum;
        public int CostItemNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostItemNum;
            }
            set
            {
                m_CostItemNum = value;
            }
        }       

        private int m_AttrId;
        public int AttrId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrId;
            }
            set
            {
                m_AttrId = value;
            }
        }

        private int m_AddAttrPercent;
        public int AddAttrPercent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AddAttrPercent;
            }
            set
            {
                m_AddAttrPercent = value;
            }
        }

        /// <summary>
        /// Set only by a full parse in Load or by Init, never by the setters; getters use it to
        /// decide whether the stored row still needs parsing.
        /// </summary>
        private bool mIsInit = false;

        #endregion

        #region 加载

        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init, and is empty
        /// otherwise.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Id is the text before the first tab. For "7\t1001\t5\t3\t20", IndexOf gives 1
                // and Substring yields "7". A row with no tab makes IndexOf return -1, and
                // Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The example row fills Id 7, CostItemId 1001, CostItemNum 5, AttrId 3 and
            // AddAttrPercent 20. Fewer than five columns throws IndexOutOfRangeException, and a
            // non-numeric column throws FormatException.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_CostItemId = int.Parse(row[1]);
            m_CostItemNum = int.Parse(row[2]);
            m_AttrId = int.Parse(row[3]);
            m_AddAttrPercent = int.Parse(row[4]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Column 0 is skipped because Load already parsed Id from it.
            string[] row = dataRow.Split('\t');

            m_CostItemId = int.Parse(row[1]);
            m_CostItemNum = int.Parse(row[2]);
            m_AttrId = int.Parse(row[3]);
            m_AddAttrPercent = int.Parse(row[4]);
            mIsInit = true;

            // The text is cleared once parsed, so the row is not kept alongside its parsed fields.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingAttrPercentLevelUpProvider : DataInstance<Tab_JiLingAttrPercentLevelUp>
    {
        
    }
}
