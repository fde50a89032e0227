/*
 * Parses one tab-separated row into an ID and a list of twenty integers, either at once or on
 * first access. Load reads DataProvider.IsDelayLoad: when it is set, Load keeps the raw row and
 * parses only the leading ID, and the BaseIdList getter later calls Init to parse the rest.
 * Otherwise Load parses every column itself and marks the instance initialised. The mIsInit flag
 * and the stored row are what Load, the getter and Init share.
 */
namespace Garrevex
{
	using System.Collections.Generic;

	using System;

	public class Tab_SYHJingXiShiKeCollection : IDataUnit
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
        /// Set once the list has been filled, by either Load or Init; while it is false, reading
        /// BaseIdList triggers Init on the stored row.
        /// </summary>
        private bool mIsInit = false;

		/// <summary>
		/// Entry k comes from column k+1, so a complete row yields twenty entries; for example,
		/// column 5 lands at index 4.
		/// </summary>
		private List<int> m_BaseIdList = new List<int>();
		public List<int> BaseIdList
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_BaseIdList;
            }
            set
            {
                m_BaseIdList = value;
            }
        }
		
		/// <summary>
		/// Holds the raw row only between a delayed Load and the first Init, which resets it to
		/// empty.
		/// </summary>
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Parses only the text before the first tab as the ID, so a row with no tab makes
                // IndexOf return -1 and Substring throw.
                m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            // Column 0 is the ID, and columns 1 to 20 must all be present and numeric; otherwise
            // the index or int.Parse throws, leaving m_ID set and the list partly filled.
            string[] longArray = dataRow.Split('\t');
            m_ID = int.Parse(longArray[0]);
            m_BaseIdList.Add(int.Parse(longArray[1]));
            m_BaseIdList.Add(int.Parse(longArray[2]));
            m_BaseIdList.Add(int.Parse(longArray[3]));
            m_BaseIdList.Add(int.Parse(longArray[4]));
            m_BaseIdList.Add(int.Parse(longArray[5]));
            m_BaseIdList.Add(int.Parse(longArray[6]));
            m_BaseIdList.Add(int.Parse(longArray[7]));
            m_BaseIdList.Add(int.Parse(longArray[8]));
            m_BaseIdList.Add(int.Parse(longArray[9]));
            m_BaseIdList.Add(int.Parse(longArray[10]));
            m_BaseIdList.Add(int.Parse(longArray[11]));
            m_BaseIdList.Add(int.Parse(longArray[12]));
            m_BaseIdList.Add(int.Parse(longArray[13]));
            m_BaseIdList.Add(int.Parse(longArray[14]));
            m_BaseIdList.Add(int.Parse(longArray[15]));
            m_BaseIdList.Add(int.Parse(longArray[16]));
            m_BaseIdList.Add(int.Parse(longArray[17]));
            m_BaseIdList.Add(int.Parse(longArray[18]));
            m_BaseIdList.Add(int.Parse(longArray[19]));
            m_BaseIdList.Add(int.Parse(longArray[20]));
            mIsInit = true;

        }
        
        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Reparses the stored row but skips column 0, because Load already set the ID. It must
            // run only after a delayed Load, since an empty row has no column 1.
            string[] longArray = dataRow.Split('\t');
            m_BaseIdList.Add(int.Parse(longArray[1]));
            m_BaseIdList.Add(int.Parse(longArray[2]));
            m_BaseIdList.Add(int.Parse(longArray[3]));
            m_BaseIdList.Add(int.Parse(longArray[4]));
            m_BaseIdList.Add(int.Parse(longArray[5]));
            m_BaseIdList.Add(int.Parse(longArray[6]));
            m_BaseIdList.Add(int.Parse(longArray[7]));
            m_BaseIdList.Add(int.Parse(longArray[8]));
            m_BaseIdList.Add(int.Parse(longArray[9]));
            m_BaseIdList.Add(int.Parse(longArray[10]));
            m_BaseIdList.Add(int.Parse(longArray[11]));
            m_BaseIdList.Add(int.Parse(longArray[12]));
            m_BaseIdList.Add(int.Parse(longArray[13]));
            m_BaseIdList.Add(int.Parse(longArray[14]));
            m_BaseIdList.Add(int.Parse(longArray[15]));
            m_BaseIdList.Add(int.Parse(longArray[16]));
            m_BaseIdList.Add(int.Parse(longArray[17]));
            m_BaseIdList.Add(int.Parse(longArray[18]));
            m_BaseIdList.Add(int.Parse(longArray[19]));
            m_BaseIdList.Add(int.Parse(longArray[20]));
            mIsInit = true;
            // Releases the row string, which is no longer needed once every field is parsed.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Binds this row type to the generic DataInstance base and adds no members of its own.
    /// </summary>
    public class Tab_SYHJingXiShiKeCollectionProvider : DataInstance<Tab_SYHJingXiShiKeCollection>
	{
    }
}
