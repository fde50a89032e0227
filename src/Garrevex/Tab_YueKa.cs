/*
 * Maps one tab-separated row of six columns onto an int ID, a Name string and four ints. ID comes
 * from column 0 in both Load modes. Under DataProvider.IsDelayLoad the rest waits for Init, which
 * any getter other than ID runs once before it returns; Init then discards the raw row.
 */
using System;

namespace Garrevex
{
    public class Tab_YueKa : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Read without Init, because Load always parses column 0.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Column 1 is copied as text, with no conversion.
        /// </summary>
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
            // Setting this before the deferred parse does not stop Init; the next getter
            // overwrites it with column 1.
            set { m_Name = value; }
        }

        private int m_MoneyType;

        public int MoneyType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyType; 
            }
            set { m_MoneyType = value; }
        }

        private int m_MoneyNum;

        public int MoneyNum
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyNum; 
            }
            set { m_MoneyNum = value; }
        }

        private int m_StrId;

        public int StrId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrId; 
            }
            set { m_StrId = value; }
        }

        private int m_ShowItem;

        public int ShowItem
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowItem; 
            }
            set { m_ShowItem = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Set once every column is parsed, so each getter after the first skips Init.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// The eager path needs at least six columns, and columns 2 to 5 must be integers, or
        /// parsing throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Without a tab, IndexOf gives -1 and Substring throws.
                int firstTab = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_Name = temp[1];
			m_MoneyType = int.Parse(temp[2]);
			m_MoneyNum = int.Parse(temp[3]);
			m_StrId = int.Parse(temp[4]);
			m_ShowItem = int.Parse(temp[5]);
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Repeats the eager mapping for columns 1 to 5; the two copies must stay identical.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_Name = temp[1];
			m_MoneyType = int.Parse(temp[2]);
			m_MoneyNum = int.Parse(temp[3]);
			m_StrId = int.Parse(temp[4]);
			m_ShowItem = int.Parse(temp[5]);
			mIsInit = true;
			// The raw row is released once parsed; mIsInit prevents a re-split of the empty
			// string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_YueKa to the generic DataInstance container.
    /// </summary>
    public class Tab_YueKaProvider : DataInstance<Tab_YueKa> { }
}
