/*
 * Holds one row of an 18-column tab-separated table: an item and count, three rates, five min/max
 * pairs and two trailing integers. Load parses all of it, unless DataProvider.IsDelayLoad is set.
 * In that case Load keeps the text and parses only column 0, and the first getter of another
 * property calls Init. mIsInit and dataRow are the state the two paths share, and the flag limits
 * parsing to once per instance.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 ItemId, 2 ItemCount, 3 to 5 AttrRateList, 6 to 15 interleaved min/max
    /// pairs, 16 DefaultAttrValue, 17 GuaranteeAddRate. A row needs at least 18 fields.
    /// </summary>
    public class Tab_LingBaoQiLing : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// Not guarded by Init, because Load always sets the Id; GetId depends on this.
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

        private int m_ItemId;
        public int ItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set
            {
                m_ItemId = value;

            }

        }

        private int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;

            }

        }

        /// <summary>
        /// Three entries taken in order from columns 3, 4 and 5.
        /// </summary>
        private List<int> m_AttrRateList = new List<int>();
        public List<int> AttrRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrRateList;
            }
            set
            {
                m_AttrRateList = value;

            }

        }

        /// <summary>
        /// Built in step with m_MaxAddValueList from alternating columns: entry i is column 6 + 2i
        /// and the matching max is column 7 + 2i. Index 0 reads columns 6 and 7, and index 4 reads
        /// columns 14 and 15, giving five entries in each list.
        /// </summary>
        private List<int> m_MinAddValueList = new List<int>();
        public List<int> MinAddValueList
        {
            // Returns the live list, so changes a caller makes are seen by every later reader of
            // this row.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MinAddValueList;
            }
            set
            {
                m_MinAddValueList = value;

            }

        }

        private List<int> m_MaxAddValueList = new List<int>();
        public List<int> MaxAddValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxAddValueList;
            }
            set
            {
                m_MaxAddValueList = value;

            }

        }

        /// <summary>
        /// Read from column 16, after all ten min/max columns.
        /// </summary>
        private int m_DefaultAttrValue;
        public int DefaultAttrValue
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DefaultAttrValue;
            }
            set
            {
                m_DefaultAttrValue = value;

            }

        }

        private int m_GuaranteeAddRate;
        public int GuaranteeAddRate
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GuaranteeAddRate;
            }
            set
            {
                m_GuaranteeAddRate = value;

            }

        }

        /// <summary>
        /// Raw row text, kept only in delayed mode until Init parses it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before any getter but Id. In delayed mode a row with no tab makes Substring
        /// throw. In eager mode, calling again appends a second set of entries to all three lists.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_Id = int.Parse(dataArray[0]);
            m_ItemId = int.Parse(dataArray[1]);
            m_ItemCount = int.Parse(dataArray[2]);
            m_AttrRateList.Add(int.Parse(dataArray[3]));
            m_AttrRateList.Add(int.Parse(dataArray[4]));
            m_AttrRateList.Add(int.Parse(dataArray[5]));
            m_MinAddValueList.Add(int.Parse(dataArray[6]));
            m_MaxAddValueList.Add(int.Parse(dataArray[7]));
            m_MinAddValueList.Add(int.Parse(dataArray[8]));
            m_MaxAddValueList.Add(int.Parse(dataArray[9]));
            m_MinAddValueList.Add(int.Parse(dataArray[10]));
            m_MaxAddValueList.Add(int.Parse(dataArray[11]));
            m_MinAddValueList.Add(int.Parse(dataArray[12]));
            m_MaxAddValueList.Add(int.Parse(dataArray[13]));
            m_MinAddValueList.Add(int.Parse(dataArray[14]));
            m_MaxAddValueList.Add(int.Parse(dataArray[15]));
            m_DefaultAttrValue = int.Parse(dataArray[16]);
            m_GuaranteeAddRate = int.Parse(dataArray[17]);
            // Setting the flag here stops a getter from running Init on the empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// If a getter runs while this is false and no delayed Load stored text, Init splits an
        /// empty string and index 1 throws.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Mirrors Load from column 1 on; any change to the column layout must be made in both
        /// methods.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_ItemId = int.Parse(dataArray[1]);
            m_ItemCount = int.Parse(dataArray[2]);
            m_AttrRateList.Add(int.Parse(dataArray[3]));
            m_AttrRateList.Add(int.Parse(dataArray[4]));
            m_AttrRateList.Add(int.Parse(dataArray[5]));
            m_MinAddValueList.Add(int.Parse(dataArray[6]));
            m_MaxAddValueList.Add(int.Parse(dataArray[7]));
            m_MinAddValueList.Add(int.Parse(dataArray[8]));
            m_MaxAddValueList.Add(int.Parse(dataArray[9]));
            m_MinAddValueList.Add(int.Parse(dataArray[10]));
            m_MaxAddValueList.Add(int.Parse(dataArray[11]));
            m_MinAddValueList.Add(int.Parse(dataArray[12]));
            m_MaxAddValueList.Add(int.Parse(dataArray[13]));
            m_MinAddValueList.Add(int.Parse(dataArray[14]));
            m_MaxAddValueList.Add(int.Parse(dataArray[15]));
            m_DefaultAttrValue = int.Parse(dataArray[16]);
            m_GuaranteeAddRate = int.Parse(dataArray[17]);
            mIsInit = true;
            // Clears the stored text; mIsInit being true keeps Init from running again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Binds this row type to the generic DataInstance base and adds nothing else.
    /// </summary>
    public class Tab_LingBaoQiLingProvider : DataInstance<Tab_LingBaoQiLing>
    {
        public Tab_LingBaoQiLingProvider()
        {
        }
    }
}
