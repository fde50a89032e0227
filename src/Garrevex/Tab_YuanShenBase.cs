/*
 * Turns one tab-separated row of 14 columns into an int ID, a long Exp, two ints and two parallel
 * int lists of five entries each. ID is parsed from column 0 in both Load modes. Under
 * DataProvider.IsDelayLoad the remaining columns are parsed by Init on the first read of any other
 * property. Init fills the fields just as the eager path of Load does, marks the row done and
 * discards the stored text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_YuanShenBase : IDataUnit
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Parsed with long.Parse, so column 1 may exceed int range; the other numeric columns use
        /// int.Parse and throw OverflowException beyond it.
        /// </summary>
        private long m_Exp;

        public long Exp
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp; 
            }
            set { m_Exp = value; }
        }

        private int m_Jie;

        public int Jie
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Jie; 
            }
            set { m_Jie = value; }
        }

        private int m_NextJieLevel;

        public int NextJieLevel
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NextJieLevel; 
            }
            set { m_NextJieLevel = value; }
        }

        /// <summary>
        /// Ids come from the even columns 4 to 12, and entry i pairs with AttrValueList[i]; for
        /// example, i = 2 comes from columns 8 and 9.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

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
            set { m_AttrIdList = value; }
        }

        /// <summary>
        /// Values come from the odd columns 5 to 13.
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
            // Assigning here does not set mIsInit; a pending Init still appends five values to the
            // assigned list.
            set { m_AttrValueList = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Set only once every column is parsed; it prevents the lists from being filled twice.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// A full parse needs at least 14 columns, or indexing temp throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                int firstTab = dataRow.IndexOf('\t');
                // Text before the first tab; with no tab, Substring(0, -1) throws.
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_Exp = long.Parse(temp[1]);
			m_Jie = int.Parse(temp[2]);
			m_NextJieLevel = int.Parse(temp[3]);
			// The adds alternate between the two lists, so both lists grow together and stay the
			// same length.
			m_AttrIdList.Add(int.Parse(temp[4]));
			m_AttrValueList.Add(int.Parse(temp[5]));
			m_AttrIdList.Add(int.Parse(temp[6]));
			m_AttrValueList.Add(int.Parse(temp[7]));
			m_AttrIdList.Add(int.Parse(temp[8]));
			m_AttrValueList.Add(int.Parse(temp[9]));
			m_AttrIdList.Add(int.Parse(temp[10]));
			m_AttrValueList.Add(int.Parse(temp[11]));
			m_AttrIdList.Add(int.Parse(temp[12]));
			m_AttrValueList.Add(int.Parse(temp[13]));
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Reads columns 1 to 13 exactly as the eager path does; the pairs must keep the same order
        /// in both places.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_Exp = long.Parse(temp[1]);
			m_Jie = int.Parse(temp[2]);
			m_NextJieLevel = int.Parse(temp[3]);
			m_AttrIdList.Add(int.Parse(temp[4]));
			m_AttrValueList.Add(int.Parse(temp[5]));
			m_AttrIdList.Add(int.Parse(temp[6]));
			m_AttrValueList.Add(int.Parse(temp[7]));
			m_AttrIdList.Add(int.Parse(temp[8]));
			m_AttrValueList.Add(int.Parse(temp[9]));
			m_AttrIdList.Add(int.Parse(temp[10]));
			m_AttrValueList.Add(int.Parse(temp[11]));
			m_AttrIdList.Add(int.Parse(temp[12]));
			m_AttrValueList.Add(int.Parse(temp[13]));
			mIsInit = true;
			// The raw row is released once parsed; mIsInit keeps Init from splitting the empty
			// string again.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_YuanShenBase to the generic DataInstance container.
    /// </summary>
    public class Tab_YuanShenBaseProvider : DataInstance<Tab_YuanShenBase> { }
}
