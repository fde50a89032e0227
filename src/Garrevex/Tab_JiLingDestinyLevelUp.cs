/*
 * Holds one row with a cost type, a cost value and three attribute id/value pairs, parsed from
 * tab-separated text at once or on first access. In delay mode Load stores the text and parses
 * only Id. The CostType, CostValue and list getters call Init while mIsInit is false, and Init
 * parses columns 1 to 8 and clears the text. Both paths append to lists created with the object,
 * leaving three entries in each.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiLingDestinyLevelUp : IDataUnit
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

        private int m_CostType;
        public int CostType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostType;
            }
            set
            {
                m_CostType = value;
            }
        }        

        private int m_CostValue;
        public int CostValue
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_CostValue;
            }
            set
            {
                m_CostValue = value;
            }
        }        

        /// <summary>
        /// Appended to, not reassigned, during loading. The getter hands out this list itself, so
        /// caller edits persist.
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
        /// Guards Init; only Load's full parse and Init set it.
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
                // For "40\t2\t300\t...", Id becomes 40 from the text before the first tab; a row
                // without a tab throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // Needs at least nine columns; a missing column throws IndexOutOfRangeException and a
            // non-integer column throws FormatException.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_CostType = int.Parse(row[1]);
            m_CostValue = int.Parse(row[2]);
            // Pairs come from alternating columns: columns 3 to 8 of 5, 10, 6, 20, 7, 30 give
            // AttrIDList [5, 6, 7] and AttrValueList [10, 20, 30].
            m_AttrIDList.Add(int.Parse(row[3]));
            m_AttrValueList.Add(int.Parse(row[4]));
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            string[] row = dataRow.Split('\t');

            // Column 0 is skipped because Id was already parsed in Load.
            m_CostType = int.Parse(row[1]);
            m_CostValue = int.Parse(row[2]);
            m_AttrIDList.Add(int.Parse(row[3]));
            m_AttrValueList.Add(int.Parse(row[4]));
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            mIsInit = true;

            // Cleared after parsing, so the stored row lives only until the first non-Id read.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingDestinyLevelUpProvider : DataInstance<Tab_JiLingDestinyLevelUp>
    {
        
    }
}
