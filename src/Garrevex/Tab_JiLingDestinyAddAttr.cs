/*
 * Holds one row with a name, an unlock level and three attribute id/value pairs, read from
 * tab-separated text either at once or on first access. In delay mode Load keeps the text and
 * parses only Id; otherwise it fills everything. The Name, UnlockingLevel and list getters call
 * Init while mIsInit is false. Both load paths append to the lists created with the object, so
 * after one load each list holds three entries taken from alternating columns.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiLingDestinyAddAttr : IDataUnit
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

        private string m_Name;
        public string Name
        {
            get
            {
                if (!mIsInit)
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

        private int m_UnlockingLevel;
        public int UnlockingLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_UnlockingLevel;
            }
            set
            {
                m_UnlockingLevel = value;
            }
        }        

        /// <summary>
        /// Filled by Add rather than replaced, so a single load leaves exactly three entries. The
        /// getter returns this same list, so changes made by callers show in later reads.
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

        private bool mIsInit = false;

        #endregion

        #region 加载

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            // Name is taken as raw text, so an empty column gives an empty string rather than an
            // error.
            m_Name = row[1];
            m_UnlockingLevel = int.Parse(row[2]);
            // Columns alternate id and value. If columns 3 to 8 are 101, 50, 102, 60, 103, 70,
            // then AttrIDList becomes [101, 102, 103] and AttrValueList becomes [50, 60, 70].
            // Entry i of each list comes from columns 3+2i and 4+2i.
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

            // Uses the same column layout as the full parse in Load, minus column 0, so the row
            // needs at least nine columns.
            m_Name = row[1];
            m_UnlockingLevel = int.Parse(row[2]);
            m_AttrIDList.Add(int.Parse(row[3]));
            m_AttrValueList.Add(int.Parse(row[4]));
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            mIsInit = true;

            // The text is dropped after parsing; mIsInit now stops the getters from calling Init
            // again.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingDestinyAddAttrProvider : DataInstance<Tab_JiLingDestinyAddAttr>
    {
        
    }
}
