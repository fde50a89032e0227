/*
 * Reads an eight-column tab-separated row into a record with an id, a minimum level and three
 * attribute id/value pairs held in two parallel lists. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set; in that case only the id is read, and Init fills the rest when
 * a getter other than ID first runs.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondAttribute : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_ID;
        private int m_MinLevel;
        /// <summary>
        /// Holds three entries after a load, taken from columns 2, 4 and 6; AttrValueList gets
        /// columns 3, 5 and 7, so each id lines up with the value at the same index.
        /// </summary>
        private List<int> m_AttrIDList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();

        private bool mIsInit = false;
        public int ID
        {
            get { return m_ID; } 
            set { m_ID = value; } 
        }

        public int MinLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MinLevel;
            }
            set
            {
                m_MinLevel = value;
            }
        }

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
                // A row such as "7\t..." yields ID 7 here; the rest stays as raw text in dataRow
                // until Init runs.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] split = dataRow.Split('\t');
            m_ID = int.Parse(split[0]);
            m_MinLevel = int.Parse(split[1]);
            m_AttrIDList.Add(int.Parse(split[2]));
            m_AttrValueList.Add(int.Parse(split[3]));
            m_AttrIDList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIDList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Skips column 0 because ID was already set by Load; dataRow is emptied last, so the text
        /// is kept until every column has parsed.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_MinLevel = int.Parse(split[1]);
            m_AttrIDList.Add(int.Parse(split[2]));
            m_AttrValueList.Add(int.Parse(split[3]));
            m_AttrIDList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIDList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DiamondAttributeProvider : DataInstance<Tab_DiamondAttribute>
    {
    }
}
