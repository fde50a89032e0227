/*
 * Holds one tab-separated row of five columns: an id, an unlock type, two unlock parameters
 * gathered into a list, and a float multiplier. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is true, keeps the raw text and parses only the id. In that delayed
 * case the other getters call Init on first use, which parses the rest, sets mIsInit and drops the
 * stored text. For example "7\t2\t10\t20\t1.5" gives ID 7, UnLockType 2, UnLockParamList [10, 20]
 * and ShangZhenAttrmultiple 1.5.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_HunJiangShangZhen : IDataUnit
    {

        private int m_ID;

        private int m_UnLockType;

        /// <summary>
        /// Filled by appending, so after one parse it holds the values of columns 2 and 3 in that
        /// order.
        /// </summary>
        private System.Collections.Generic.List<int> m_UnLockParamList = new System.Collections.Generic.List<int>();

        private float m_ShangZhenAttrmultiple;

        /// <summary>
        /// False until a full parse has run. The lazy getters test it, but the ID getter does not,
        /// so the id can be read without parsing the rest of the row.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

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

        public int UnLockType
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_UnLockType;
            }
            set
            {
                this.m_UnLockType = value;
            }
        }

        public System.Collections.Generic.List<int> UnLockParamList
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_UnLockParamList;
            }
            set
            {
                this.m_UnLockParamList = value;
            }
        }

        public float ShangZhenAttrmultiple
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_ShangZhenAttrmultiple;
            }
            set
            {
                this.m_ShangZhenAttrmultiple = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row with no tab gives
                // IndexOf -1, and then Substring throws. Errors in later columns surface only when
                // a getter first triggers Init.
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                String[] parameters = dataRow.Split('\t');
                this.m_ID = Int32.Parse(parameters[0]);
                this.m_UnLockType = Int32.Parse(parameters[1]);
                this.m_UnLockParamList.Add(Int32.Parse(parameters[2]));
                this.m_UnLockParamList.Add(Int32.Parse(parameters[3]));
                // Invariant culture makes "1.5" read as 1.5 whatever the machine's culture is; the
                // integer columns are parsed with the current culture.
                this.m_ShangZhenAttrmultiple = Single.Parse(parameters[4], CultureInfo.InvariantCulture);
                this.mIsInit = true;
            }
        }

        public int GetId()
        {
            return this.ID;
        }

        private void Init()
        {
            String[] parameters = this.dataRow.Split('\t');
            this.m_UnLockType = Int32.Parse(parameters[1]);
            this.m_UnLockParamList.Add(Int32.Parse(parameters[2]));
            this.m_UnLockParamList.Add(Int32.Parse(parameters[3]));
            this.m_ShangZhenAttrmultiple = Single.Parse(parameters[4], CultureInfo.InvariantCulture);
            this.mIsInit = true;
            // Clearing the text releases the row once its values live in the fields.
            this.dataRow = String.Empty;
        }

        #endregion


        private string dataRow = string.Empty;
    }
}
