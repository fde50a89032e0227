/*
 * Holds one row of nine tab-separated columns: a name, Quailty, ActiveCount and five suit ids.
 * Load parses everything unless DataProvider.IsDelayLoad is set. In delay mode it stores the text
 * and parses only ID, and the first read of Name, Quailty, ActiveCount or SuitIDList calls Init to
 * parse columns 1 to 8. SuitIDList is created with the object and filled by appending, five
 * entries per load. The provider class adds nothing to DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieYuanSuitInfo : IDataUnit
    {
        #region 构造函数

       

        #endregion

        #region 属性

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

        /// <summary>
        /// Column 2 of the row; the property name stands as spelled.
        /// </summary>
        private int m_Quailty;
        public int Quailty
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Quailty;
            }
            set
            {
                m_Quailty = value;
            }
        }        

        private int m_ActiveCount;
        public int ActiveCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ActiveCount;
            }
            set
            {
                m_ActiveCount = value;
            }
        }        

        /// <summary>
        /// Receives columns 4 to 8 in order, so entry i comes from column 4+i. The getter returns
        /// the list itself, so caller changes persist.
        /// </summary>
        private List<int> m_SuitIDList = new List<int>();
        public List<int> SuitIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SuitIDList;
            }
            set
            {
                m_SuitIDList = value;
            }
        }

        /// <summary>
        /// Set only by a full parse or Init, and read by every getter except ID.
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
                // Takes ID from before the first tab, e.g. 6 from "6\tsuit\t...". A row with no
                // tab throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The full parse needs at least nine columns; only column 1 may be non-numeric.
            string[] row = dataRow.Split('\t');

            m_ID = int.Parse(row[0]);
            // Name keeps the raw column text, so an empty column yields an empty string.
            m_Name = row[1];
            m_Quailty = int.Parse(row[2]);
            m_ActiveCount = int.Parse(row[3]);
            // For columns 4 to 8 of 301, 302, 303, 304, 305, SuitIDList becomes [301, 302, 303,
            // 304, 305].
            m_SuitIDList.Add(int.Parse(row[4]));
            m_SuitIDList.Add(int.Parse(row[5]));
            m_SuitIDList.Add(int.Parse(row[6]));
            m_SuitIDList.Add(int.Parse(row[7]));
            m_SuitIDList.Add(int.Parse(row[8]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] row = dataRow.Split('\t');

            // Column 0 is skipped since Load already set ID; the rest mirrors the full parse.
            m_Name = row[1];
            m_Quailty = int.Parse(row[2]);
            m_ActiveCount = int.Parse(row[3]);
            m_SuitIDList.Add(int.Parse(row[4]));
            m_SuitIDList.Add(int.Parse(row[5]));
            m_SuitIDList.Add(int.Parse(row[6]));
            m_SuitIDList.Add(int.Parse(row[7]));
            m_SuitIDList.Add(int.Parse(row[8]));
            mIsInit = true;

            // Cleared after parsing, so the text lasts only until the first non-ID read.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JieYuanSuitInfoProvider : DataInstance<Tab_JieYuanSuitInfo>
    {
        
    }
}
