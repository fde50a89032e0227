/*
 * Keeps one row of a sixteen-column tab-separated table as typed fields, parsed either all at once
 * or lazily. Load takes the row; with DataProvider.IsDelayLoad set it stores the text and reads
 * only the Id before the first tab, otherwise it parses every column and marks the object
 * initialised. Any getter other than Id calls Init while mIsInit is false. Init parses columns 1
 * to 15 from the stored text, sets the flag and clears the text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public partial class Tab_LingGangXuLing : IDataUnit
    {
        private int m_Id;

        private int m_LimitStep;

        private int m_ItemId;

        private int m_ItemCount;

        private int m_SureSucceedMoney;

        private int m_Rate;

        private int m_CriticalRate;

        private int m_CriticalAddLv;

        /// <summary>
        /// Columns 8 to 15 alternate id and value, giving four entries in each list; index i of
        /// AttrIdList pairs with index i of AttrValueList.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        private List<int> m_AttrValueList = new List<int>();

        private bool mIsInit;

        public int Id
        {
            // Both Load paths parse Id, so this getter skips the Init check.
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public int LimitStep
        {
            get
            {
                // In delayed mode the first read of any of these fields triggers one full parse,
                // and the flag then makes later reads plain field returns.
                if (false == mIsInit)
                    Init();

                return m_LimitStep;
            }
            set
            {
                m_LimitStep = value;
            }
        }

        public int ItemId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_ItemId;
            }
            set
            {
                m_ItemId = value;
            }
        }

        public int ItemCount
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;
            }
        }

        public int SureSucceedMoney
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_SureSucceedMoney;
            }
            set
            {
                m_SureSucceedMoney = value;
            }
        }

        public int Rate
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Rate;
            }
            set
            {
                m_Rate = value;
            }
        }

        public int CriticalRate
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_CriticalRate;
            }
            set
            {
                m_CriticalRate = value;
            }
        }

        public int CriticalAddLv
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_CriticalAddLv;
            }
            set
            {
                m_CriticalAddLv = value;
            }
        }

        public List<int> AttrIdList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;
            }
        }

        public List<int> AttrValueList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
        }
    }

    public partial class Tab_LingGangXuLing : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Only Id is parsed now and the rest waits in dataRow for Init; if the row holds
                // no tab, IndexOf returns -1 and Substring throws.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_Id = int.Parse(dataRowId);

                return;
            }

            // Fields are taken by fixed position, so a row with fewer than sixteen columns throws
            // IndexOutOfRangeException, and a non-integer cell makes int.Parse throw
            // FormatException.
            string[] parts = dataRow.Split('\t');

            m_Id = int.Parse(parts[0]);

            m_LimitStep = int.Parse(parts[1]);

            m_ItemId = int.Parse(parts[2]);

            m_ItemCount = int.Parse(parts[3]);

            m_SureSucceedMoney = int.Parse(parts[4]);

            m_Rate = int.Parse(parts[5]);

            m_CriticalRate = int.Parse(parts[6]);

            m_CriticalAddLv = int.Parse(parts[7]);

            // Cells 3, 200, 5 and 80 in columns 8 to 11 give AttrIdList [3, 5] and AttrValueList
            // [200, 80] after the first two pairs.
            m_AttrIdList.Add(int.Parse(parts[8]));

            m_AttrValueList.Add(int.Parse(parts[9]));

            m_AttrIdList.Add(int.Parse(parts[10]));

            m_AttrValueList.Add(int.Parse(parts[11]));

            m_AttrIdList.Add(int.Parse(parts[12]));

            m_AttrValueList.Add(int.Parse(parts[13]));

            m_AttrIdList.Add(int.Parse(parts[14]));

            m_AttrValueList.Add(int.Parse(parts[15]));

            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        public int GetId()
        {
            return Id;
        }
    }
    public partial class Tab_LingGangXuLing : IDataUnit
    {
        /// <summary>
        /// Stored row text for delayed parsing; it is empty once Init has run.
        /// </summary>
        private string dataRow = string.Empty;

        private void Init()
        {
            // Skips column 0 because Load already parsed Id; the positions here have to stay
            // identical to the eager path in Load.
            string[] parts = dataRow.Split('\t');

            m_LimitStep = int.Parse(parts[1]);

            m_ItemId = int.Parse(parts[2]);

            m_ItemCount = int.Parse(parts[3]);

            m_SureSucceedMoney = int.Parse(parts[4]);

            m_Rate = int.Parse(parts[5]);

            m_CriticalRate = int.Parse(parts[6]);

            m_CriticalAddLv = int.Parse(parts[7]);

            m_AttrIdList.Add(int.Parse(parts[8]));

            m_AttrValueList.Add(int.Parse(parts[9]));

            m_AttrIdList.Add(int.Parse(parts[10]));

            m_AttrValueList.Add(int.Parse(parts[11]));

            m_AttrIdList.Add(int.Parse(parts[12]));

            m_AttrValueList.Add(int.Parse(parts[13]));

            m_AttrIdList.Add(int.Parse(parts[14]));

            m_AttrValueList.Add(int.Parse(parts[15]));

            mIsInit = true;
            // Drops the stored text, which is no longer needed once the flag blocks further Init
            // calls.
            dataRow = string.Empty;
        }
    }
}
