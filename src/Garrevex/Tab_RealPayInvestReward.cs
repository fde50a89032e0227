/*
 * Maps an eleven-column tab-separated row to a refresh type, a level range, a day count and three
 * gift id/count pairs held in two parallel lists. Load parses everything immediately unless
 * DataProvider.IsDelayLoad is set. In that case only the ID is parsed from the text before the
 * first tab, and Init parses the remaining columns when any other property is first read.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_RealPayInvestReward : IDataUnit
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

        public int RefreshType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RefreshType;
            }
            set
            {
                m_RefreshType = value;
            }
        }

        /// <summary>
        /// Nothing here checks MinLvlLimit against MaxLvlLimit; each is whatever columns 2 and 3
        /// hold.
        /// </summary>
        public int MinLvlLimit
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MinLvlLimit;
            }
            set
            {
                m_MinLvlLimit = value;
            }
        }

        public int MaxLvlLimit
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MaxLvlLimit;
            }
            set
            {
                m_MaxLvlLimit = value;
            }
        }

        public int DayNum
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DayNum;
            }
            set
            {
                m_DayNum = value;
            }
        }

        /// <summary>
        /// GiftIDList[i] and GiftNumList[i] come from columns 5+2i and 6+2i, so index 1 pairs
        /// columns 7 and 8. Replacing one list through its setter does not touch the other, so
        /// their lengths can differ afterwards.
        /// </summary>
        public List<int> GiftIDList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_GiftIDList;
            }
            set
            {
                m_GiftIDList = value;
            }
        }

        public List<int> GiftNumList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_GiftNumList;
            }
            set
            {
                m_GiftNumList = value;
            }
        }

        /// <summary>
        /// The eager branch needs at least 11 columns (0-10). In delayed mode nothing past the ID
        /// is checked until Init runs, so a malformed row throws only at that later property read.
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
                m_RefreshType = int.Parse(columns[1]);
                m_MinLvlLimit = int.Parse(columns[2]);
                m_MaxLvlLimit = int.Parse(columns[3]);
                m_DayNum = int.Parse(columns[4]);
                // Id and count columns alternate, so the two Adds interleave to keep matching
                // entries at the same index.
                m_GiftIDList.Add(int.Parse(columns[5]));
                m_GiftNumList.Add(int.Parse(columns[6]));
                m_GiftIDList.Add(int.Parse(columns[7]));
                m_GiftNumList.Add(int.Parse(columns[8]));
                m_GiftIDList.Add(int.Parse(columns[9]));
                m_GiftNumList.Add(int.Parse(columns[10]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Same mapping as the eager branch without column 0. It clears dataRow at the end and so
        /// must not run a second time, which the mIsInit check in every non-ID getter prevents.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_RefreshType = int.Parse(columns[1]);
            m_MinLvlLimit = int.Parse(columns[2]);
            m_MaxLvlLimit = int.Parse(columns[3]);
            m_DayNum = int.Parse(columns[4]);
            m_GiftIDList.Add(int.Parse(columns[5]));
            m_GiftNumList.Add(int.Parse(columns[6]));
            m_GiftIDList.Add(int.Parse(columns[7]));
            m_GiftNumList.Add(int.Parse(columns[8]));
            m_GiftIDList.Add(int.Parse(columns[9]));
            m_GiftNumList.Add(int.Parse(columns[10]));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_RefreshType;
        private int m_MinLvlLimit;
        private int m_MaxLvlLimit;
        private int m_DayNum;
        private List<int> m_GiftIDList = new List<int>();
        private List<int> m_GiftNumList = new List<int>();

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
}
