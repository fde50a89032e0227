/*
 * Holds one row of ten tab-separated columns: an id, a type, an IAP id, two values in WorldLvList
 * and five in RmbIdList. With DataProvider.IsDelayLoad set, Load keeps the row and parses only the
 * id, and the first lazy getter runs Init to read columns 1 to 9, set mIsInit and release the
 * text. Otherwise Load reads every column at once. For example
 * "3\t1\t50\t10\t40\t101\t102\t103\t104\t105" gives Id 3, Type 1, IapId 50, WorldLvList [10, 40]
 * and RmbIdList [101, 102, 103, 104, 105].
 */
using System;

namespace Garrevex
{
    public class Tab_IapGift : IDataUnit
    {

        private int m_Id;

        private int m_Type;

        private int m_IapId;

        /// <summary>
        /// Column 3 lands at index 0 and column 4 at index 1.
        /// </summary>
        private System.Collections.Generic.List<int> m_WorldLvList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Filled from columns 5 to 9, so index k holds column 5 + k.
        /// </summary>
        private System.Collections.Generic.List<int> m_RmbIdList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Setters leave this flag false, so in delayed mode the first lazy getter still runs Init
        /// and overwrites any value set before it.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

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

        public int Type
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        public int IapId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_IapId;
            }
            set
            {
                this.m_IapId = value;
            }
        }

        public System.Collections.Generic.List<int> WorldLvList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                // Returns the live list rather than a copy.
                return this.m_WorldLvList;
            }
            set
            {
                this.m_WorldLvList = value;
            }
        }

        public System.Collections.Generic.List<int> RmbIdList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RmbIdList;
            }
            set
            {
                this.m_RmbIdList = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed now, and a row with no tab makes
                // Substring throw. Bad values in other columns surface at the first lazy getter
                // call.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // Fewer than ten columns makes indexing throw, and an empty or non-numeric field
                // makes Int32.Parse throw. Extra columns are ignored.
                String[] parameters = dataRow.Split('\t');
                this.m_Id = Int32.Parse(parameters[0]);
                this.m_Type = Int32.Parse(parameters[1]);
                this.m_IapId = Int32.Parse(parameters[2]);
                this.m_WorldLvList.Add(Int32.Parse(parameters[3]));
                this.m_WorldLvList.Add(Int32.Parse(parameters[4]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[5]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[6]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[7]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[8]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[9]));
                this.mIsInit = true;
            }
        }

        /// <summary>
        /// Reads the id field directly, so it never triggers Init.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Starts at column 1, because the delayed Load has already taken the id from column 0.
            String[] parameters = this.dataRow.Split('\t');
            this.m_Type = Int32.Parse(parameters[1]);
            this.m_IapId = Int32.Parse(parameters[2]);
            this.m_WorldLvList.Add(Int32.Parse(parameters[3]));
            this.m_WorldLvList.Add(Int32.Parse(parameters[4]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[5]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[6]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[7]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[8]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[9]));
            this.mIsInit = true;
            // The row text is released once its values are stored.
            this.dataRow = String.Empty;
        }

        #endregion


        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
