/*
 * Holds one row of 18 tab-separated columns: an id, an RMB id, a refresh type, a limit value, then
 * seven id-and-count pairs. The pairs alternate column by column and are read into ItemIdList and
 * ItemCountList in step, so the two lists keep the same length. Load parses everything at once, or
 * with DataProvider.IsDelayLoad keeps the text and parses only the id. In that delayed case the
 * first lazy getter runs Init to read the rest, set mIsInit and release the row.
 */
using System;

namespace Garrevex
{
    public class Tab_IapGiftReward : IDataUnit
    {

        private int m_Id;

        private int m_RmbId;

        private int m_RefreshType;

        private int m_LimitValue;

        /// <summary>
        /// Entry k comes from column 4 + 2k, so k = 0 reads column 4 and k = 6 reads column 16.
        /// </summary>
        private System.Collections.Generic.List<int> m_ItemIdList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Entry k comes from column 5 + 2k, the column right after its matching item id. For
        /// example, k = 3 reads column 11, which is paired with column 10.
        /// </summary>
        private System.Collections.Generic.List<int> m_ItemCountList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// False after a delayed Load until a lazy getter runs Init. Setters do not set it, so Init
        /// overwrites any value assigned before that first read.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

        /// <summary>
        /// Never triggers Init, because the id is parsed in both Load paths.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public int RmbId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RmbId;
            }
            set
            {
                this.m_RmbId = value;
            }
        }

        public int RefreshType
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RefreshType;
            }
            set
            {
                this.m_RefreshType = value;
            }
        }

        public int LimitValue
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_LimitValue;
            }
            set
            {
                this.m_LimitValue = value;
            }
        }

        public System.Collections.Generic.List<int> ItemIdList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                // Returns the live list, so a caller that adds to it without adding to
                // ItemCountList breaks the index pairing for later readers.
                return this.m_ItemIdList;
            }
            set
            {
                this.m_ItemIdList = value;
            }
        }

        public System.Collections.Generic.List<int> ItemCountList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_ItemCountList;
            }
            set
            {
                this.m_ItemCountList = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row without a tab makes
                // Substring throw, and problems in the other 17 columns show up at the first lazy
                // getter call.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // At least 18 columns must be present, or indexing throws. For example
                // "2001\t5\t2002\t1" in columns 4 to 7 gives ItemIdList [2001, 2002, ...] and
                // ItemCountList [5, 1, ...].
                String[] parameters = dataRow.Split('\t');
                this.m_Id = Int32.Parse(parameters[0]);
                this.m_RmbId = Int32.Parse(parameters[1]);
                this.m_RefreshType = Int32.Parse(parameters[2]);
                this.m_LimitValue = Int32.Parse(parameters[3]);
                // Id and count are appended alternately, so each pair grows both lists by one, and
                // seven pairs leave seven entries in each.
                this.m_ItemIdList.Add(Int32.Parse(parameters[4]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[5]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[6]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[7]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[8]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[9]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[10]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[11]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[12]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[13]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[14]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[15]));
                this.m_ItemIdList.Add(Int32.Parse(parameters[16]));
                this.m_ItemCountList.Add(Int32.Parse(parameters[17]));
                this.mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the id without triggering Init.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Mirrors the eager branch from column 1 on, including the alternating pair order, so
            // a layout change must be made in both places.
            String[] parameters = this.dataRow.Split('\t');
            this.m_RmbId = Int32.Parse(parameters[1]);
            this.m_RefreshType = Int32.Parse(parameters[2]);
            this.m_LimitValue = Int32.Parse(parameters[3]);
            this.m_ItemIdList.Add(Int32.Parse(parameters[4]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[5]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[6]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[7]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[8]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[9]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[10]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[11]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[12]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[13]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[14]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[15]));
            this.m_ItemIdList.Add(Int32.Parse(parameters[16]));
            this.m_ItemCountList.Add(Int32.Parse(parameters[17]));
            this.mIsInit = true;
            // The row text is released once parsed, and Init is not reached again because mIsInit
            // is now true.
            this.dataRow = String.Empty;
        }

        #endregion


        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
