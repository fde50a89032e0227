/*
 * Reads a row holding an ID followed by twenty integers, which are collected in order into
 * RankList. Load either parses the list at once or, with DataProvider.IsDelayLoad set, keeps the
 * text and parses only the ID, so the first RankList read runs Init.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_RankBonus : IDataUnit
    {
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

        /// <summary>
        /// RankList[i] comes from column i+1, so RankList[0] is column 1 and RankList[19] is column
        /// 20. Callers get the live list, so modifying it changes what later readers see.
        /// </summary>
        public List<int> RankList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RankList;
            }
            set
            {
                m_RankList = value;
            }
        }

        /// <summary>
        /// The eager branch requires 21 columns. Every entry goes through int.Parse, so an empty
        /// cell among columns 1 to 20 throws FormatException rather than being skipped; cells past
        /// column 20 are ignored.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_RankList.Add(int.Parse(columns[1]));
                m_RankList.Add(int.Parse(columns[2]));
                m_RankList.Add(int.Parse(columns[3]));
                m_RankList.Add(int.Parse(columns[4]));
                m_RankList.Add(int.Parse(columns[5]));
                m_RankList.Add(int.Parse(columns[6]));
                m_RankList.Add(int.Parse(columns[7]));
                m_RankList.Add(int.Parse(columns[8]));
                m_RankList.Add(int.Parse(columns[9]));
                m_RankList.Add(int.Parse(columns[10]));
                m_RankList.Add(int.Parse(columns[11]));
                m_RankList.Add(int.Parse(columns[12]));
                m_RankList.Add(int.Parse(columns[13]));
                m_RankList.Add(int.Parse(columns[14]));
                m_RankList.Add(int.Parse(columns[15]));
                m_RankList.Add(int.Parse(columns[16]));
                m_RankList.Add(int.Parse(columns[17]));
                m_RankList.Add(int.Parse(columns[18]));
                m_RankList.Add(int.Parse(columns[19]));
                m_RankList.Add(int.Parse(columns[20]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Appends to m_RankList, so it relies on running once. mIsInit stops repeats, and dataRow
        /// is cleared after the twenty entries are added.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_RankList.Add(int.Parse(columns[1]));
            m_RankList.Add(int.Parse(columns[2]));
            m_RankList.Add(int.Parse(columns[3]));
            m_RankList.Add(int.Parse(columns[4]));
            m_RankList.Add(int.Parse(columns[5]));
            m_RankList.Add(int.Parse(columns[6]));
            m_RankList.Add(int.Parse(columns[7]));
            m_RankList.Add(int.Parse(columns[8]));
            m_RankList.Add(int.Parse(columns[9]));
            m_RankList.Add(int.Parse(columns[10]));
            m_RankList.Add(int.Parse(columns[11]));
            m_RankList.Add(int.Parse(columns[12]));
            m_RankList.Add(int.Parse(columns[13]));
            m_RankList.Add(int.Parse(columns[14]));
            m_RankList.Add(int.Parse(columns[15]));
            m_RankList.Add(int.Parse(columns[16]));
            m_RankList.Add(int.Parse(columns[17]));
            m_RankList.Add(int.Parse(columns[18]));
            m_RankList.Add(int.Parse(columns[19]));
            m_RankList.Add(int.Parse(columns[20]));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        /// <summary>
        /// Starts empty and only grows by Add, so its count is 20 after one successful parse.
        /// </summary>
        private List<int> m_RankList = new List<int>();

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_RankBonusProvider : DataInstance<Tab_RankBonus>
    {
    }
}
