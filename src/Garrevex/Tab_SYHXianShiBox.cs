/*
 * Parses a 17-column tab-separated row into an Id, a LevelLimit and three five-entry integer
 * lists: AwardIdexList, ItemCostNumList and ItemWorthNumList. With DataProvider.IsDelayLoad true,
 * Load stores the row and reads only Id. The first access to any other property then runs Init,
 * which parses columns 1 to 16 and releases the row. Otherwise Load parses every column
 * immediately and marks the row initialised.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_SYHXianShiBox : IDataUnit
    {
        /// <summary>
        /// The three lists take consecutive blocks of five columns: entry i of list j sits at
        /// column 2+5j+i, so ItemCostNumList[2] comes from column 9.
        /// </summary>
        private List<int> m_AwardIdexList = new List<int>();
        private List<int> m_ItemCostNumList = new List<int>();
        private List<int> m_ItemWorthNumList = new List<int>();
        private int m_Id;
        private int m_LevelLimit;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// Id skips the Init check because both Load paths set it directly.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
            set { m_LevelLimit = value; }
        }

        public List<int> AwardIdexList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AwardIdexList;
            }
            set { m_AwardIdexList = value; }
        }

        public List<int> ItemCostNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCostNumList;
            }
            set { m_ItemCostNumList = value; }
        }

        public List<int> ItemWorthNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemWorthNumList;
            }
            set { m_ItemWorthNumList = value; }
        }

        /// <summary>
        /// Needs at least 17 columns; an empty or non-numeric cell makes Int32.Parse throw
        /// FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row with no tab gives IndexOf -1, and Substring then throws
                // ArgumentOutOfRangeException.
                m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] temp = dataRow.Split('\t');
            m_Id = Int32.Parse(temp[0]);
            m_LevelLimit = Int32.Parse(temp[1]);
            m_AwardIdexList.Add(Int32.Parse(temp[2]));
            m_AwardIdexList.Add(Int32.Parse(temp[3]));
            m_AwardIdexList.Add(Int32.Parse(temp[4]));
            m_AwardIdexList.Add(Int32.Parse(temp[5]));
            m_AwardIdexList.Add(Int32.Parse(temp[6]));
            m_ItemCostNumList.Add(Int32.Parse(temp[7]));
            m_ItemCostNumList.Add(Int32.Parse(temp[8]));
            m_ItemCostNumList.Add(Int32.Parse(temp[9]));
            m_ItemCostNumList.Add(Int32.Parse(temp[10]));
            m_ItemCostNumList.Add(Int32.Parse(temp[11]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[12]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[13]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[14]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[15]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[16]));
            // Without this flag a getter would call Init on the empty dataRow and fail reading
            // column 1.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Repeats the eager parsing from column 1 onward; the column layout here and in Load must
        /// stay identical.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_LevelLimit = Int32.Parse(temp[1]);
            m_AwardIdexList.Add(Int32.Parse(temp[2]));
            m_AwardIdexList.Add(Int32.Parse(temp[3]));
            m_AwardIdexList.Add(Int32.Parse(temp[4]));
            m_AwardIdexList.Add(Int32.Parse(temp[5]));
            m_AwardIdexList.Add(Int32.Parse(temp[6]));
            m_ItemCostNumList.Add(Int32.Parse(temp[7]));
            m_ItemCostNumList.Add(Int32.Parse(temp[8]));
            m_ItemCostNumList.Add(Int32.Parse(temp[9]));
            m_ItemCostNumList.Add(Int32.Parse(temp[10]));
            m_ItemCostNumList.Add(Int32.Parse(temp[11]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[12]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[13]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[14]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[15]));
            m_ItemWorthNumList.Add(Int32.Parse(temp[16]));
            mIsInit = true;
            // Releases the stored row; mIsInit is already set, so Init is not reached again.
            dataRow = String.Empty;
        }
    }
}
