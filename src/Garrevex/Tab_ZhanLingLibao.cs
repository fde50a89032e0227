/*
 * Holds one tab-separated row of 25 columns as an int ID, four ints and four int lists that are
 * filled in lockstep. Load parses ID from column 0 in both modes. Under DataProvider.IsDelayLoad
 * the rest is parsed by Init on the first read of any other property. Columns 5 to 24 form five
 * groups of four: each group gives one entry to ItemIDList, ItemNumList, ItemIDGudingList and
 * ItemNumGudingList, in that order. After parsing, Init drops the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ZhanLingLibao : IDataUnit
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
        /// Columns 1 to 4 fill Type, Days, ConsumeMoney and ConsumeYuanBao, in that order.
        /// </summary>
        private int m_Type;

        public int Type
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type; 
            }
            // Before the deferred parse, a value set here is overwritten by column 1 on the next
            // getter's Init.
            set { m_Type = value; }
        }

        private int m_Days;

        public int Days
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Days; 
            }
            set { m_Days = value; }
        }

        private int m_ConsumeMoney;

        public int ConsumeMoney
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumeMoney; 
            }
            set { m_ConsumeMoney = value; }
        }

        private int m_ConsumeYuanBao;

        public int ConsumeYuanBao
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumeYuanBao; 
            }
            set { m_ConsumeYuanBao = value; }
        }

        /// <summary>
        /// Entry i comes from column 5 + 4i and pairs with ItemNumList[i] from column 6 + 4i; there
        /// are five entries, so i = 4 reads columns 21 and 22.
        /// </summary>
        private List<int> m_ItemIDList = new List<int>();

        public List<int> ItemIDList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIDList; 
            }
            // Assigning does not mark the row parsed, so a pending Init appends five entries to
            // the assigned list.
            set { m_ItemIDList = value; }
        }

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
            set { m_ItemNumList = value; }
        }

        /// <summary>
        /// Entry i comes from column 7 + 4i and pairs with ItemNumGudingList[i] from column 8 + 4i;
        /// i = 0 reads columns 7 and 8.
        /// </summary>
        private List<int> m_ItemIDGudingList = new List<int>();

        public List<int> ItemIDGudingList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIDGudingList; 
            }
            set { m_ItemIDGudingList = value; }
        }

        private List<int> m_ItemNumGudingList = new List<int>();

        public List<int> ItemNumGudingList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNumGudingList; 
            }
            set { m_ItemNumGudingList = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Set after a full parse; it keeps Init from adding a second set of five entries to each
        /// list.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// The eager path needs at least 25 columns, all of them integers, or indexing or int.Parse
        /// throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A row with no tab makes IndexOf return -1, so Substring throws.
                int firstTab = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_Type = int.Parse(temp[1]);
			m_Days = int.Parse(temp[2]);
			m_ConsumeMoney = int.Parse(temp[3]);
			m_ConsumeYuanBao = int.Parse(temp[4]);
			// Each group of four adds one entry to all four lists, so the lists grow together;
			// reordering these adds would change which column lands at which index.
			m_ItemIDList.Add(int.Parse(temp[5]));
			m_ItemNumList.Add(int.Parse(temp[6]));
			m_ItemIDGudingList.Add(int.Parse(temp[7]));
			m_ItemNumGudingList.Add(int.Parse(temp[8]));
			m_ItemIDList.Add(int.Parse(temp[9]));
			m_ItemNumList.Add(int.Parse(temp[10]));
			m_ItemIDGudingList.Add(int.Parse(temp[11]));
			m_ItemNumGudingList.Add(int.Parse(temp[12]));
			m_ItemIDList.Add(int.Parse(temp[13]));
			m_ItemNumList.Add(int.Parse(temp[14]));
			m_ItemIDGudingList.Add(int.Parse(temp[15]));
			m_ItemNumGudingList.Add(int.Parse(temp[16]));
			m_ItemIDList.Add(int.Parse(temp[17]));
			m_ItemNumList.Add(int.Parse(temp[18]));
			m_ItemIDGudingList.Add(int.Parse(temp[19]));
			m_ItemNumGudingList.Add(int.Parse(temp[20]));
			m_ItemIDList.Add(int.Parse(temp[21]));
			m_ItemNumList.Add(int.Parse(temp[22]));
			m_ItemIDGudingList.Add(int.Parse(temp[23]));
			m_ItemNumGudingList.Add(int.Parse(temp[24]));
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Mirrors the eager path of Load, group order included, so both modes give identical
        /// lists.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_Type = int.Parse(temp[1]);
			m_Days = int.Parse(temp[2]);
			m_ConsumeMoney = int.Parse(temp[3]);
			m_ConsumeYuanBao = int.Parse(temp[4]);
			m_ItemIDList.Add(int.Parse(temp[5]));
			m_ItemNumList.Add(int.Parse(temp[6]));
			m_ItemIDGudingList.Add(int.Parse(temp[7]));
			m_ItemNumGudingList.Add(int.Parse(temp[8]));
			m_ItemIDList.Add(int.Parse(temp[9]));
			m_ItemNumList.Add(int.Parse(temp[10]));
			m_ItemIDGudingList.Add(int.Parse(temp[11]));
			m_ItemNumGudingList.Add(int.Parse(temp[12]));
			m_ItemIDList.Add(int.Parse(temp[13]));
			m_ItemNumList.Add(int.Parse(temp[14]));
			m_ItemIDGudingList.Add(int.Parse(temp[15]));
			m_ItemNumGudingList.Add(int.Parse(temp[16]));
			m_ItemIDList.Add(int.Parse(temp[17]));
			m_ItemNumList.Add(int.Parse(temp[18]));
			m_ItemIDGudingList.Add(int.Parse(temp[19]));
			m_ItemNumGudingList.Add(int.Parse(temp[20]));
			m_ItemIDList.Add(int.Parse(temp[21]));
			m_ItemNumList.Add(int.Parse(temp[22]));
			m_ItemIDGudingList.Add(int.Parse(temp[23]));
			m_ItemNumGudingList.Add(int.Parse(temp[24]));
			mIsInit = true;
			// Frees the raw row; mIsInit now prevents a split of the empty string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_ZhanLingLibao to the generic DataInstance container.
    /// </summary>
    public class Tab_ZhanLingLibaoProvider : DataInstance<Tab_ZhanLingLibao> { }
}
