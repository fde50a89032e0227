/*
 * Holds one row of eleven tab-separated columns: a step, three item numbers and three attribute
 * id/value pairs. Load parses them at once unless DataProvider.IsDelayLoad is set. In delay mode
 * Load keeps the text and parses only Id, and the first read of any other property calls Init,
 * which parses columns 1 to 10 and clears the text. The lists are created with the object and
 * filled by Add, three entries each. The provider class adds nothing to DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiLingQiLingGongMing : IDataUnit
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

        private int m_Step;
        public int Step
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Step;
            }
            set
            {
                m_Step = value;
            }
        }        

        private int m_ItemID;
        public int ItemID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemID;
            }
            set
            {
                m_ItemID = value;
            }
        }        

        private int m_RealityItemID;
        public int RealityItemID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RealityItemID;
            }
            set
            {
                m_RealityItemID = value;
            }
        }        

        private int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;
            }
        }        

        /// <summary>
        /// Filled by Add from columns 5, 7 and 9. The getter returns the list itself, so caller
        /// edits stay visible.
        /// </summary>
        private List<int> m_AttrIDList = new List<int>();
        public List<int> AttrIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIDList;
            }
            set
            {
                m_AttrIDList = value;
            }
        }

        /// <summary>
        /// Filled from columns 6, 8 and 10, matching AttrIDList by position.
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();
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

        /// <summary>
        /// Stays false until a full parse or Init; setters do not affect it.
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
                // Parses only the text before the first tab, e.g. "8" from "8\t2\t...". A row with
                // no tab throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The full parse needs at least eleven columns, all integers, or int.Parse or the
            // indexer throws.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_Step = int.Parse(row[1]);
            m_ItemID = int.Parse(row[2]);
            // RealityItemID is column 3 and ItemCount is column 4; Tab_JiLingJingJie stores these
            // two in the opposite order.
            m_RealityItemID = int.Parse(row[3]);
            m_ItemCount = int.Parse(row[4]);
            // Columns 5 to 10 alternate id and value: 21, 5, 22, 6, 23, 7 give AttrIDList [21, 22,
            // 23] and AttrValueList [5, 6, 7].
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            string[] row = dataRow.Split('\t');

            // Column 0 is skipped here because Load has already set Id.
            m_Step = int.Parse(row[1]);
            m_ItemID = int.Parse(row[2]);
            m_RealityItemID = int.Parse(row[3]);
            m_ItemCount = int.Parse(row[4]);
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            mIsInit = true;

            // The text is cleared after parsing; mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingQiLingGongMingProvider : DataInstance<Tab_JiLingQiLingGongMing>
    {
        
    }
}
