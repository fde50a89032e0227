/*
 * Turns one tab-separated row of 30 columns into an int ID, three price strings, two ints and
 * seven int lists. Load parses ID from column 0 in both modes. Under DataProvider.IsDelayLoad it
 * stores the row, and Init parses the rest on the first read of any property other than ID. Three
 * of the lists, RewardList, RewardNumList and RewardRate_List, are filled in interleaved triples,
 * so the same index across them describes one reward. Init mirrors the eager path column for
 * column, then drops the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_YunGou : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Read without Init, since both Load paths set it.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Column 1 is kept as text and never parsed, so any format passes through; FirstPrice
        /// (column 28) and SecPrice (column 29) work the same way.
        /// </summary>
        private string m_Price;

        public string Price
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Price; 
            }
            // Before the deferred parse, a value set here is replaced by column 1 when any getter
            // runs Init.
            set { m_Price = value; }
        }

        /// <summary>
        /// Four entries from columns 2 to 5 in order.
        /// </summary>
        private List<int> m_RewardByJobList = new List<int>();

        public List<int> RewardByJobList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardByJobList; 
            }
            // Assigning does not set mIsInit, so a pending Init appends four values to the
            // assigned list.
            set { m_RewardByJobList = value; }
        }

        /// <summary>
        /// Entries come from columns 6, 9, 12 and 15; entry i lines up with RewardNumList[i] and
        /// RewardRate_List[i] from the next two columns, so i = 1 reads columns 9, 10 and 11.
        /// </summary>
        private List<int> m_RewardList = new List<int>();

        public List<int> RewardList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardList; 
            }
            set { m_RewardList = value; }
        }

        /// <summary>
        /// Counts from columns 7, 10, 13 and 16.
        /// </summary>
        private List<int> m_RewardNumList = new List<int>();

        public List<int> RewardNumList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardNumList; 
            }
            set { m_RewardNumList = value; }
        }

        /// <summary>
        /// Rates from columns 8, 11, 14 and 17.
        /// </summary>
        private List<int> m_RewardRate_List = new List<int>();

        public List<int> RewardRate_List
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardRate_List; 
            }
            set { m_RewardRate_List = value; }
        }

        /// <summary>
        /// Column 18, paired with FirstBuyRewardNum from column 19.
        /// </summary>
        private int m_FirstBuyRewardId;

        public int FirstBuyRewardId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FirstBuyRewardId; 
            }
            set { m_FirstBuyRewardId = value; }
        }

        private int m_FirstBuyRewardNum;

        public int FirstBuyRewardNum
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FirstBuyRewardNum; 
            }
            set { m_FirstBuyRewardNum = value; }
        }

        /// <summary>
        /// Four entries from columns 20 to 23.
        /// </summary>
        private List<int> m_FirstRewardByJobList = new List<int>();

        public List<int> FirstRewardByJobList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FirstRewardByJobList; 
            }
            set { m_FirstRewardByJobList = value; }
        }

        /// <summary>
        /// Four entries from columns 24 to 27.
        /// </summary>
        private List<int> m_SecRewardByJobList = new List<int>();

        public List<int> SecRewardByJobList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SecRewardByJobList; 
            }
            set { m_SecRewardByJobList = value; }
        }

        private string m_FirstPrice;

        public string FirstPrice
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FirstPrice; 
            }
            set { m_FirstPrice = value; }
        }

        private string m_SecPrice;

        public string SecPrice
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SecPrice; 
            }
            set { m_SecPrice = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Stops Init from running again; a second run would append to all seven lists once more.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// A full parse needs at least 30 columns; fewer make temp indexing throw, and a
        /// non-numeric value in any int column makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // With no tab in the row, IndexOf returns -1 and Substring throws.
                int firstTab = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_Price = temp[1];
			m_RewardByJobList.Add(int.Parse(temp[2]));
			m_RewardByJobList.Add(int.Parse(temp[3]));
			m_RewardByJobList.Add(int.Parse(temp[4]));
			m_RewardByJobList.Add(int.Parse(temp[5]));
			// Four passes of id, count and rate keep the three reward lists at equal length, four
			// entries each; reordering these adds would shift which column lands at which index.
			m_RewardList.Add(int.Parse(temp[6]));
			m_RewardNumList.Add(int.Parse(temp[7]));
			m_RewardRate_List.Add(int.Parse(temp[8]));
			m_RewardList.Add(int.Parse(temp[9]));
			m_RewardNumList.Add(int.Parse(temp[10]));
			m_RewardRate_List.Add(int.Parse(temp[11]));
			m_RewardList.Add(int.Parse(temp[12]));
			m_RewardNumList.Add(int.Parse(temp[13]));
			m_RewardRate_List.Add(int.Parse(temp[14]));
			m_RewardList.Add(int.Parse(temp[15]));
			m_RewardNumList.Add(int.Parse(temp[16]));
			m_RewardRate_List.Add(int.Parse(temp[17]));
			m_FirstBuyRewardId = int.Parse(temp[18]);
			m_FirstBuyRewardNum = int.Parse(temp[19]);
			m_FirstRewardByJobList.Add(int.Parse(temp[20]));
			m_FirstRewardByJobList.Add(int.Parse(temp[21]));
			m_FirstRewardByJobList.Add(int.Parse(temp[22]));
			m_FirstRewardByJobList.Add(int.Parse(temp[23]));
			m_SecRewardByJobList.Add(int.Parse(temp[24]));
			m_SecRewardByJobList.Add(int.Parse(temp[25]));
			m_SecRewardByJobList.Add(int.Parse(temp[26]));
			m_SecRewardByJobList.Add(int.Parse(temp[27]));
			// Columns 28 and 29 are stored unparsed, like Price.
			m_FirstPrice = temp[28];
			m_SecPrice = temp[29];
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Must stay in step with the eager path in Load, triple order included, or the two load
        /// modes would pair rewards differently.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_Price = temp[1];
			m_RewardByJobList.Add(int.Parse(temp[2]));
			m_RewardByJobList.Add(int.Parse(temp[3]));
			m_RewardByJobList.Add(int.Parse(temp[4]));
			m_RewardByJobList.Add(int.Parse(temp[5]));
			m_RewardList.Add(int.Parse(temp[6]));
			m_RewardNumList.Add(int.Parse(temp[7]));
			m_RewardRate_List.Add(int.Parse(temp[8]));
			m_RewardList.Add(int.Parse(temp[9]));
			m_RewardNumList.Add(int.Parse(temp[10]));
			m_RewardRate_List.Add(int.Parse(temp[11]));
			m_RewardList.Add(int.Parse(temp[12]));
			m_RewardNumList.Add(int.Parse(temp[13]));
			m_RewardRate_List.Add(int.Parse(temp[14]));
			m_RewardList.Add(int.Parse(temp[15]));
			m_RewardNumList.Add(int.Parse(temp[16]));
			m_RewardRate_List.Add(int.Parse(temp[17]));
			m_FirstBuyRewardId = int.Parse(temp[18]);
			m_FirstBuyRewardNum = int.Parse(temp[19]);
			m_FirstRewardByJobList.Add(int.Parse(temp[20]));
			m_FirstRewardByJobList.Add(int.Parse(temp[21]));
			m_FirstRewardByJobList.Add(int.Parse(temp[22]));
			m_FirstRewardByJobList.Add(int.Parse(temp[23]));
			m_SecRewardByJobList.Add(int.Parse(temp[24]));
			m_SecRewardByJobList.Add(int.Parse(temp[25]));
			m_SecRewardByJobList.Add(int.Parse(temp[26]));
			m_SecRewardByJobList.Add(int.Parse(temp[27]));
			m_FirstPrice = temp[28];
			m_SecPrice = temp[29];
			mIsInit = true;
			// Releases the raw row; mIsInit keeps Init from splitting the empty string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_YunGou to the generic DataInstance container.
    /// </summary>
    public class Tab_YunGouProvider : DataInstance<Tab_YunGou> { }
}
