namespace Garrevex
{
	using System.Collections.Generic;

	using System;

	public class Tab_SYHRandomShop : IDataUnit
    {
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

        /// <summary>
        /// False only between a delayed Load and the first getter read; a direct Load sets it at
        /// the end.
        /// </summary>
        private bool mIsInit = false;

		private int m_LevelLimit;
		public int LevelLimit
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_LevelLimit;
            }
            set
            {
                m_LevelLimit = value;
            }
        }

						private int m_ItemID;
		public int ItemID
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ItemID;
            }
            set
            {
                m_ItemID = value;
            }
        }

						private int m_Weight;
		public int Weight
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_Weight;
            }
            set
            {
                m_Weight = value;
            }
        }

						private int m_CountLimit;
		public int CountLimit
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_CountLimit;
            }
            set
            {
                m_CountLimit = value;
            }
        }

						private int m_ConsumItemId;
		public int ConsumItemId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ConsumItemId;
            }
            set
            {
                m_ConsumItemId = value;
            }
        }

						private int m_ConsumNum;
		public int ConsumNum
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ConsumNum;
            }
            set
            {
                m_ConsumNum = value;
            }
        }

						private bool m_IsMenPaiReq;
		public bool IsMenPaiReq
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_IsMenPaiReq;
            }
            set
            {
                m_IsMenPaiReq = value;
            }
        }

		/// <summary>
		/// Filled with four entries from columns 8 to 11 in order, so index 0 is column 8 and index
		/// 3 is column 11. The getter hands out the live list, so changes made by callers stay on
		/// this row.
		/// </summary>
		private List<int> m_MenPaiItemList = new List<int>();
		public List<int> MenPaiItemList
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_MenPaiItemList;
            }
            set
            {
                m_MenPaiItemList = value;
            }
        }

						private int m_actType;
		public int actType
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_actType;
            }
            set
            {
                m_actType = value;
            }
        }

		
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Takes the characters before the first tab; for a row starting "17" followed by a
                // tab, the ID becomes 17.
                m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            string[] longArray = dataRow.Split('\t');
            m_ID = int.Parse(longArray[0]);
            m_LevelLimit = int.Parse(longArray[1]);
            m_ItemID = int.Parse(longArray[2]);
            m_Weight = int.Parse(longArray[3]);
            m_CountLimit = int.Parse(longArray[4]);
            m_ConsumItemId = int.Parse(longArray[5]);
            m_ConsumNum = int.Parse(longArray[6]);
            // Compares the upper-cased text with "TRUE", so "true", "True" and "TRUE" give true,
            // while "1", "yes" or an empty column give false instead of throwing.
            m_IsMenPaiReq = (longArray[7].ToUpper().Equals("TRUE") == true ? true : false);
            m_MenPaiItemList.Add(int.Parse(longArray[8]));
            m_MenPaiItemList.Add(int.Parse(longArray[9]));
            m_MenPaiItemList.Add(int.Parse(longArray[10]));
            m_MenPaiItemList.Add(int.Parse(longArray[11]));
            // Column 12 is the last one read; a row shorter than thirteen columns throws before
            // mIsInit is set.
            m_actType = int.Parse(longArray[12]);
            mIsInit = true;

        }
        
        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Uses the same layout as the direct path in Load, minus column 0, which the delayed
            // Load already parsed into m_ID.
            string[] longArray = dataRow.Split('\t');
            m_LevelLimit = int.Parse(longArray[1]);
            m_ItemID = int.Parse(longArray[2]);
            m_Weight = int.Parse(longArray[3]);
            m_CountLimit = int.Parse(longArray[4]);
            m_ConsumItemId = int.Parse(longArray[5]);
            m_ConsumNum = int.Parse(longArray[6]);
            m_IsMenPaiReq = (longArray[7].ToUpper().Equals("TRUE") == true ? true : false);
            m_MenPaiItemList.Add(int.Parse(longArray[8]));
            m_MenPaiItemList.Add(int.Parse(longArray[9]));
            m_MenPaiItemList.Add(int.Parse(longArray[10]));
            m_MenPaiItemList.Add(int.Parse(longArray[11]));
            m_actType = int.Parse(longArray[12]);
            mIsInit = true;
            // The row is dropped after parsing; with mIsInit now true, the empty string is never
            // split again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_SYHRandomShopProvider : DataInstance<Tab_SYHRandomShop>
	{
    }
}
