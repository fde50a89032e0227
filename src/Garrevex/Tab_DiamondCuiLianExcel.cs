/*
 * Parses an eleven-column tab-separated row into a record with an id, a required level, a cost
 * item and count, three attribute id/value pairs and a rate. The pairs go into two parallel lists
 * that are read by the same index. Load either parses all columns or, in delay-load mode, stores
 * the row and parses only the id. Init then fills the other fields on the first getter call and
 * discards the stored row.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondCuiLian : IDataUnit
    {
        /// <summary>
        /// Holds the row text only while a delayed row is waiting for Init.
        /// </summary>
        private string dataRow = string.Empty;

        private int m_Id;
        private int m_ConditionCuilianLv;
        private int m_CostItemId;
        private int m_CostItemNum;
        /// <summary>
        /// Holds three ids from columns 4, 6 and 8, matching AttrValueList entries from columns 5,
        /// 7 and 9; e.g. AttrIdList[1] and AttrValueList[1] come from columns 6 and 7.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private int m_Rate;

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        public int ConditionCuilianLv
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConditionCuilianLv;
            }
            set
            {
                m_ConditionCuilianLv = value;
            }
        }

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

        /// <summary>
        /// Returns the live list, so callers that edit it alter the shared row data.
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;
            }
        }

        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
        }

        public int Rate
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Rate;
            }
            set
            {
                m_Rate = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row with no tab makes IndexOf return -1, and Substring(0, -1) throws
                // ArgumentOutOfRangeException, so even a delayed row needs a tab after the id.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_ConditionCuilianLv = int.Parse(split[1]);
            m_CostItemId = int.Parse(split[2]);
            m_CostItemNum = int.Parse(split[3]);
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            m_AttrIdList.Add(int.Parse(split[8]));
            m_AttrValueList.Add(int.Parse(split[9]));
            // Rate sits after the pairs at column 10, the last one read, so the row needs at least
            // eleven fields.
            m_Rate = int.Parse(split[10]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Fills the fields Load skipped in delay mode; mIsInit keeps it from running twice, which
        /// would otherwise append three more entries to each list.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_ConditionCuilianLv = int.Parse(split[1]);
            m_CostItemId = int.Parse(split[2]);
            m_CostItemNum = int.Parse(split[3]);
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            m_AttrIdList.Add(int.Parse(split[8]));
            m_AttrValueList.Add(int.Parse(split[9]));
            m_Rate = int.Parse(split[10]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DiamondCuiLianProvider : DataInstance<Tab_DiamondCuiLian>
    {
    }
}
