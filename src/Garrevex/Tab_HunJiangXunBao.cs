/*
 * Holds one row of 42 tab-separated columns: an id, ten single integers in columns 1 to 10,
 * fifteen values in ItemIDList from columns 11 to 25, fifteen more in ItemNumList from columns 26
 * to 40, and a last integer in column 41. Load either parses all of it at once or, when
 * DataProvider.IsDelayLoad is true, stores the row and parses only the id. Every getter except Id
 * then calls Init on first use to parse the rest, set mIsInit and release the stored text. Load
 * and Init repeat the same column mapping, so a column change must be made in both.
 */
using System;

namespace Garrevex
{
    public class Tab_HunJiangXunBao : IDataUnit
    {

        private int m_Id;

        private int m_HighDropBox;

        private int m_LowDropBox;

        private int m_LowTime;

        private int m_HighTime;

        private int m_BaseRandom;

        private int m_AddRandom;

        private int m_PageId;

        private int m_ShopItemId;

        private int m_NeedItemId;

        private int m_TreasureAddMoney;

        /// <summary>
        /// Each parse appends fifteen entries, so ItemIDList[k] comes from column 11 + k.
        /// ItemNumList is filled the same way from column 26 + k, so equal indexes line up: k = 0
        /// reads columns 11 and 26, and k = 14 reads columns 25 and 40.
        /// </summary>
        private System.Collections.Generic.List<int> m_ItemIDList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Its count matches m_ItemIDList after a parse, with fifteen entries each.
        /// </summary>
        private System.Collections.Generic.List<int> m_ItemNumList = new System.Collections.Generic.List<int>();

        private int m_FixedDropBox;

        /// <summary>
        /// Stays false after a delayed Load until a getter runs Init. Setters never touch it, so
        /// assigning a field first does not stop Init from overwriting that field later.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

        /// <summary>
        /// Unlike the other getters, this one never runs Init, because Load has already parsed the
        /// id in both modes.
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

        public int HighDropBox
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_HighDropBox;
            }
            set
            {
                this.m_HighDropBox = value;
            }
        }

        public int LowDropBox
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_LowDropBox;
            }
            set
            {
                this.m_LowDropBox = value;
            }
        }

        public int LowTime
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_LowTime;
            }
            set
            {
                this.m_LowTime = value;
            }
        }

        public int HighTime
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_HighTime;
            }
            set
            {
                this.m_HighTime = value;
            }
        }

        public int BaseRandom
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_BaseRandom;
            }
            set
            {
                this.m_BaseRandom = value;
            }
        }

        public int AddRandom
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_AddRandom;
            }
            set
            {
                this.m_AddRandom = value;
            }
        }

        public int PageId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_PageId;
            }
            set
            {
                this.m_PageId = value;
            }
        }

        public int ShopItemId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_ShopItemId;
            }
            set
            {
                this.m_ShopItemId = value;
            }
        }

        public int NeedItemId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_NeedItemId;
            }
            set
            {
                this.m_NeedItemId = value;
            }
        }

        public int TreasureAddMoney
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_TreasureAddMoney;
            }
            set
            {
                this.m_TreasureAddMoney = value;
            }
        }

        public System.Collections.Generic.List<int> ItemIDList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                // Returns the live list, not a copy, so changes a caller makes are seen by every
                // later reader of this row.
                return this.m_ItemIDList;
            }
            set
            {
                // Replacing the list before a delayed row is parsed does not prevent Init from
                // running; Init then appends fifteen values to the new list.
                this.m_ItemIDList = value;
            }
        }

        public System.Collections.Generic.List<int> ItemNumList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                // Returns the live list as well. Its entries stay aligned with ItemIDList only
                // while both lists are changed together.
                return this.m_ItemNumList;
            }
            set
            {
                this.m_ItemNumList = value;
            }
        }

        public int FixedDropBox
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                // Comes from column 41, the last column either path reads.
                return this.m_FixedDropBox;
            }
            set
            {
                this.m_FixedDropBox = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text before the first tab, for example "12" from "12\t...". The
                // other 41 columns wait for Init, so their parse errors surface at first access
                // rather than at load. A row without a tab makes Substring throw.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // All 42 columns must be present. Fewer makes indexing throw, and an empty or
                // non-numeric field makes Int32.Parse throw. Columns after 41 are ignored.
                String[] parameters = dataRow.Split('\t');
                this.m_Id = Int32.Parse(parameters[0]);
                this.m_HighDropBox = Int32.Parse(parameters[1]);
                this.m_LowDropBox = Int32.Parse(parameters[2]);
                this.m_LowTime = Int32.Parse(parameters[3]);
                this.m_HighTime = Int32.Parse(parameters[4]);
                this.m_BaseRandom = Int32.Parse(parameters[5]);
                this.m_AddRandom = Int32.Parse(parameters[6]);
                this.m_PageId = Int32.Parse(parameters[7]);
                this.m_ShopItemId = Int32.Parse(parameters[8]);
                this.m_NeedItemId = Int32.Parse(parameters[9]);
                this.m_TreasureAddMoney = Int32.Parse(parameters[10]);
                // Columns 11 to 25 are appended in order, so list position k holds column 11 + k.
                this.m_ItemIDList.Add(Int32.Parse(parameters[11]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[12]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[13]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[14]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[15]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[16]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[17]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[18]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[19]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[20]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[21]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[22]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[23]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[24]));
                this.m_ItemIDList.Add(Int32.Parse(parameters[25]));
                // Columns 26 to 40 are appended the same way, with position k holding column 26 +
                // k, which keeps both lists at fifteen entries.
                this.m_ItemNumList.Add(Int32.Parse(parameters[26]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[27]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[28]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[29]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[30]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[31]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[32]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[33]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[34]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[35]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[36]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[37]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[38]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[39]));
                this.m_ItemNumList.Add(Int32.Parse(parameters[40]));
                this.m_FixedDropBox = Int32.Parse(parameters[41]);
                this.mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the id without triggering Init, since the Id getter skips the lazy check.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Column 0 is skipped because the delayed Load has already parsed it. The rest mirrors
            // the eager branch of Load column for column.
            String[] parameters = this.dataRow.Split('\t');
            this.m_HighDropBox = Int32.Parse(parameters[1]);
            this.m_LowDropBox = Int32.Parse(parameters[2]);
            this.m_LowTime = Int32.Parse(parameters[3]);
            this.m_HighTime = Int32.Parse(parameters[4]);
            this.m_BaseRandom = Int32.Parse(parameters[5]);
            this.m_AddRandom = Int32.Parse(parameters[6]);
            this.m_PageId = Int32.Parse(parameters[7]);
            this.m_ShopItemId = Int32.Parse(parameters[8]);
            this.m_NeedItemId = Int32.Parse(parameters[9]);
            this.m_TreasureAddMoney = Int32.Parse(parameters[10]);
            // Appends rather than replaces. Because Init runs only while mIsInit is false, one row
            // yields fifteen item ids and fifteen counts.
            this.m_ItemIDList.Add(Int32.Parse(parameters[11]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[12]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[13]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[14]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[15]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[16]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[17]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[18]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[19]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[20]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[21]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[22]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[23]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[24]));
            this.m_ItemIDList.Add(Int32.Parse(parameters[25]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[26]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[27]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[28]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[29]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[30]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[31]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[32]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[33]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[34]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[35]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[36]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[37]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[38]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[39]));
            this.m_ItemNumList.Add(Int32.Parse(parameters[40]));
            this.m_FixedDropBox = Int32.Parse(parameters[41]);
            this.mIsInit = true;
            // Releases the row text once its values live in the fields. Init is not reached again,
            // because mIsInit is now true.
            this.dataRow = String.Empty;
        }

        #endregion


        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init. It is empty otherwise,
        /// including after an eager Load.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
