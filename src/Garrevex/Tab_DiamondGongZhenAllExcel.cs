/*
 * Reads an eight-column tab-separated row into an id, a level sum and three attribute id/value
 * pairs stored as parallel lists. DataProvider.IsDelayLoad decides in Load whether all columns are
 * parsed at once or only the id. In the delayed case, Init fills the rest on the first call to a
 * getter other than Id.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondGongZhenAll : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_Id;
        private int m_LvSum;
        /// <summary>
        /// Three ids from columns 2, 4 and 6, matched by index with values from columns 3, 5 and 7.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        /// <summary>
        /// Like every non-id getter, the first read on a delayed row parses all columns, so reading
        /// LvSum also fills both lists.
        /// </summary>
        public int LvSum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LvSum;
            }
            set
            {
                m_LvSum = value;
            }
        }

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

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_LvSum = int.Parse(split[1]);
            m_AttrIdList.Add(int.Parse(split[2]));
            m_AttrValueList.Add(int.Parse(split[3]));
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Reads columns 1 to 7; dataRow is set to empty only after they all parse, so if one
        /// throws, the row text is still there and mIsInit stays false.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_LvSum = int.Parse(split[1]);
            m_AttrIdList.Add(int.Parse(split[2]));
            m_AttrValueList.Add(int.Parse(split[3]));
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DiamondGongZhenAllProvider : DataInstance<Tab_DiamondGongZhenAll>
    {
    }
}
