/*
 * Holds one tab-separated row of 16 columns as an int ID, an int PlayerLv and a list of 14 longs.
 * Load parses ID in both modes. Under DataProvider.IsDelayLoad it defers the other columns to
 * Init, which the PlayerLv and ParamList getters call on first read; Init then discards the stored
 * row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_YuanShenShowExp : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Set directly by Load in both modes, so reading it does not trigger Init.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_PlayerLv;

        public int PlayerLv
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PlayerLv; 
            }
            set { m_PlayerLv = value; }
        }

        /// <summary>
        /// Holds fourteen longs from columns 2 to 15; ParamList[k] comes from column k + 2, so
        /// index 13 reads column 15.
        /// </summary>
        private List<long> m_ParamList = new List<long>();

        public List<long> ParamList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ParamList; 
            }
            // Assigning does not mark the row parsed; a pending Init appends fourteen values to
            // the assigned list.
            set { m_ParamList = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Keeps Init to one run; a second run would double ParamList to 28 entries.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// The eager path needs at least 16 columns; values beyond long range throw
        /// OverflowException.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A row with no tab makes Substring throw, because IndexOf returns -1.
                int firstTab = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_PlayerLv = int.Parse(temp[1]);
			m_ParamList.Add(long.Parse(temp[2]));
			m_ParamList.Add(long.Parse(temp[3]));
			m_ParamList.Add(long.Parse(temp[4]));
			m_ParamList.Add(long.Parse(temp[5]));
			m_ParamList.Add(long.Parse(temp[6]));
			m_ParamList.Add(long.Parse(temp[7]));
			m_ParamList.Add(long.Parse(temp[8]));
			m_ParamList.Add(long.Parse(temp[9]));
			m_ParamList.Add(long.Parse(temp[10]));
			m_ParamList.Add(long.Parse(temp[11]));
			m_ParamList.Add(long.Parse(temp[12]));
			m_ParamList.Add(long.Parse(temp[13]));
			m_ParamList.Add(long.Parse(temp[14]));
			m_ParamList.Add(long.Parse(temp[15]));
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Must keep the same column order as the eager path in Load, so that the list indices
        /// match.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_PlayerLv = int.Parse(temp[1]);
			m_ParamList.Add(long.Parse(temp[2]));
			m_ParamList.Add(long.Parse(temp[3]));
			m_ParamList.Add(long.Parse(temp[4]));
			m_ParamList.Add(long.Parse(temp[5]));
			m_ParamList.Add(long.Parse(temp[6]));
			m_ParamList.Add(long.Parse(temp[7]));
			m_ParamList.Add(long.Parse(temp[8]));
			m_ParamList.Add(long.Parse(temp[9]));
			m_ParamList.Add(long.Parse(temp[10]));
			m_ParamList.Add(long.Parse(temp[11]));
			m_ParamList.Add(long.Parse(temp[12]));
			m_ParamList.Add(long.Parse(temp[13]));
			m_ParamList.Add(long.Parse(temp[14]));
			m_ParamList.Add(long.Parse(temp[15]));
			mIsInit = true;
			// Frees the raw row; mIsInit stops any later split of the empty string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_YuanShenShowExp to the generic DataInstance container.
    /// </summary>
    public class Tab_YuanShenShowExpProvider : DataInstance<Tab_YuanShenShowExp> { }
}
