/*
 * Holds one row of twenty-four tab-separated columns: a name, two integers and ten item ids
 * followed by ten item counts. Load parses everything unless DataProvider.IsDelayLoad is set. In
 * that case it stores the row and parses only ID, and any other property's first read calls Init
 * to parse columns 1 to 23. The two lists come from the object's initializers and are filled by
 * appending, ten entries each. The provider class adds nothing to DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiLingMapBase : IDataUnit
    {
        #region 构造函数

       

        #endregion

        #region 属性

        /// <summary>
        /// The key field here is named ID; GetId returns it, and reading it never triggers Init.
        /// </summary>
        private int m_ID;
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

        private int m_MaPexplain;
        public int MaPexplain
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MaPexplain;
            }
            set
            {
                m_MaPexplain = value;
            }
        }        

        private int m_DoubleRewIndex;
        public int DoubleRewIndex
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_DoubleRewIndex;
            }
            set
            {
                m_DoubleRewIndex = value;
            }
        }        

        /// <summary>
        /// Gets columns 4 to 13 in order, so entry i comes from column 4+i. The getter returns the
        /// list itself.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        public List<int> ItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemIdList;
            }
            set
            {
                m_ItemIdList = value;
            }
        }

        /// <summary>
        /// Gets columns 14 to 23 in order, so entry i comes from column 14+i and lines up by
        /// position with ItemIdList entry i.
        /// </summary>
        private List<int> m_ItemNumList = new List<int>();
        public List<int> ItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemNumList;
            }
            set
            {
                m_ItemNumList = value;
            }
        }

        /// <summary>
        /// Set by the full parse or by Init; the getters rely on it alone to avoid parsing twice.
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
                // ID is the text before the first tab, e.g. "9" from "9\tmap\t...". Without a tab,
                // Substring(0, -1) throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The full parse needs at least twenty-four columns, each numeric except column 1.
            string[] row = dataRow.Split('\t');

            m_ID = int.Parse(row[0]);
            m_Name = row[1];
            m_MaPexplain = int.Parse(row[2]);
            m_DoubleRewIndex = int.Parse(row[3]);
            // For a row whose columns 4 to 13 hold 501 to 510, ItemIdList becomes [501, 502, ...,
            // 510] in column order.
            m_ItemIdList.Add(int.Parse(row[4]));
            m_ItemIdList.Add(int.Parse(row[5]));
            m_ItemIdList.Add(int.Parse(row[6]));
            m_ItemIdList.Add(int.Parse(row[7]));
            m_ItemIdList.Add(int.Parse(row[8]));
            m_ItemIdList.Add(int.Parse(row[9]));
            m_ItemIdList.Add(int.Parse(row[10]));
            m_ItemIdList.Add(int.Parse(row[11]));
            m_ItemIdList.Add(int.Parse(row[12]));
            m_ItemIdList.Add(int.Parse(row[13]));
            // Continuing the example, if columns 14 to 23 hold 1 to 10, ItemNumList[0] = 1 is the
            // count read beside ItemIdList[0] = 501 by position.
            m_ItemNumList.Add(int.Parse(row[14]));
            m_ItemNumList.Add(int.Parse(row[15]));
            m_ItemNumList.Add(int.Parse(row[16]));
            m_ItemNumList.Add(int.Parse(row[17]));
            m_ItemNumList.Add(int.Parse(row[18]));
            m_ItemNumList.Add(int.Parse(row[19]));
            m_ItemNumList.Add(int.Parse(row[20]));
            m_ItemNumList.Add(int.Parse(row[21]));
            m_ItemNumList.Add(int.Parse(row[22]));
            m_ItemNumList.Add(int.Parse(row[23]));
            mIsInit = true;
        }

        public int GetId()
        {
            // Returns ID without calling Init, so in delay mode this value is ready straight after
            // Load.
            return ID;
        }

        private void Init()
        {
            // Skips column 0, which Load already parsed into ID; the remaining layout matches the
            // full parse.
            string[] row = dataRow.Split('\t');

            m_Name = row[1];
            m_MaPexplain = int.Parse(row[2]);
            m_DoubleRewIndex = int.Parse(row[3]);
            m_ItemIdList.Add(int.Parse(row[4]));
            m_ItemIdList.Add(int.Parse(row[5]));
            m_ItemIdList.Add(int.Parse(row[6]));
            m_ItemIdList.Add(int.Parse(row[7]));
            m_ItemIdList.Add(int.Parse(row[8]));
            m_ItemIdList.Add(int.Parse(row[9]));
            m_ItemIdList.Add(int.Parse(row[10]));
            m_ItemIdList.Add(int.Parse(row[11]));
            m_ItemIdList.Add(int.Parse(row[12]));
            m_ItemIdList.Add(int.Parse(row[13]));
            m_ItemNumList.Add(int.Parse(row[14]));
            m_ItemNumList.Add(int.Parse(row[15]));
            m_ItemNumList.Add(int.Parse(row[16]));
            m_ItemNumList.Add(int.Parse(row[17]));
            m_ItemNumList.Add(int.Parse(row[18]));
            m_ItemNumList.Add(int.Parse(row[19]));
            m_ItemNumList.Add(int.Parse(row[20]));
            m_ItemNumList.Add(int.Parse(row[21]));
            m_ItemNumList.Add(int.Parse(row[22]));
            m_ItemNumList.Add(int.Parse(row[23]));
            mIsInit = true;

            // Cleared after parsing, so the row text does not outlive the first non-ID read.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingMapBaseProvider : DataInstance<Tab_JiLingMapBase>
    {
        
    }
}
