/*
 * Holds one row of twelve tab-separated columns: an id, two raw text fields, a type, an IAP id,
 * two values in WorldLvList, a single allBuyRmbId, three values in RmbIdList and a Power integer.
 * Load parses the row in full or, when DataProvider.IsDelayLoad is true, keeps the text and parses
 * only the id, leaving Init to read columns 1 to 11 on the first lazy getter call. The static
 * Instance property lets callers reach DataInstance<Tab_IapGift2>.Instance through this row type.
 */
using System;

namespace Garrevex
{
    public class Tab_IapGift2 : IDataUnit
    {
        public static DataInstance<Tab_IapGift2> Instance
        {
            // Each read forwards to the generic base's static Instance and stores nothing in this
            // class.
            get { return DataInstance<Tab_IapGift2>.Instance; }
        }


        private int m_Id;

        /// <summary>
        /// Taken from column 1 as raw text, with no trimming or conversion. Des3c is taken the same
        /// way from column 2.
        /// </summary>
        private string m_Des2c;

        private string m_Des3c;

        private int m_Type;

        private int m_IapId;

        /// <summary>
        /// Holds two entries after a parse: column 5 at index 0 and column 6 at index 1.
        /// </summary>
        private System.Collections.Generic.List<int> m_WorldLvList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Read from column 7, which sits between the two lists, so WorldLvList ends at column 6
        /// and RmbIdList starts at column 8.
        /// </summary>
        private int m_allBuyRmbId;

        /// <summary>
        /// Index k holds column 8 + k, for k from 0 to 2.
        /// </summary>
        private System.Collections.Generic.List<int> m_RmbIdList = new System.Collections.Generic.List<int>();

        private int m_Power;

        /// <summary>
        /// Setters leave this flag alone, so in delayed mode a field assigned before the first lazy
        /// getter is overwritten by Init.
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

        public string Des2c
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Des2c;
            }
            set
            {
                this.m_Des2c = value;
            }
        }

        public string Des3c
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Des3c;
            }
            set
            {
                this.m_Des3c = value;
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
                return this.m_WorldLvList;
            }
            set
            {
                this.m_WorldLvList = value;
            }
        }

        public int allBuyRmbId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_allBuyRmbId;
            }
            set
            {
                this.m_allBuyRmbId = value;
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

        public int Power
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Power;
            }
            set
            {
                this.m_Power = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row with no tab makes
                // Substring throw, and errors in other columns wait for Init.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // At least twelve columns are needed. For example
                // "9\tA\tB\t2\t77\t1\t99\t500\t501\t502\t503\t30" gives Id 9, Type 2, IapId 77,
                // WorldLvList [1, 99], allBuyRmbId 500, RmbIdList [501, 502, 503] and Power 30.
                String[] parameters = dataRow.Split('\t');
                this.m_Id = Int32.Parse(parameters[0]);
                this.m_Des2c = parameters[1];
                this.m_Des3c = parameters[2];
                this.m_Type = Int32.Parse(parameters[3]);
                this.m_IapId = Int32.Parse(parameters[4]);
                this.m_WorldLvList.Add(Int32.Parse(parameters[5]));
                this.m_WorldLvList.Add(Int32.Parse(parameters[6]));
                this.m_allBuyRmbId = Int32.Parse(parameters[7]);
                this.m_RmbIdList.Add(Int32.Parse(parameters[8]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[9]));
                this.m_RmbIdList.Add(Int32.Parse(parameters[10]));
                this.m_Power = Int32.Parse(parameters[11]);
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
            // Repeats the eager mapping from column 1 on, so any change to the column layout must
            // be made here and in Load alike.
            String[] parameters = this.dataRow.Split('\t');
            this.m_Des2c = parameters[1];
            this.m_Des3c = parameters[2];
            this.m_Type = Int32.Parse(parameters[3]);
            this.m_IapId = Int32.Parse(parameters[4]);
            this.m_WorldLvList.Add(Int32.Parse(parameters[5]));
            this.m_WorldLvList.Add(Int32.Parse(parameters[6]));
            this.m_allBuyRmbId = Int32.Parse(parameters[7]);
            this.m_RmbIdList.Add(Int32.Parse(parameters[8]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[9]));
            this.m_RmbIdList.Add(Int32.Parse(parameters[10]));
            this.m_Power = Int32.Parse(parameters[11]);
            this.mIsInit = true;
            // The stored row is released once every field is filled.
            this.dataRow = String.Empty;
        }

        #endregion


        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
