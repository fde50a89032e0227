/*
 * Holds one row of an advancement table read from tab-separated text: a money type, two cost
 * values and six attribute id/value pairs. Load parses all 16 columns at once. When
 * DataProvider.IsDelayLoad is set, Load instead keeps the row and reads only the ID. Init then
 * parses the rest on the first getter call and clears the stored text.
 */
using System.Collections.Generic;
namespace Garrevex
{
    // 神格物品进阶表
    public class Tab_OldGodItemLevelUp : IDataUnit
    {
        private int m_ID;
        private int m_MoneyType;
        private int m_MoneyCost;
        private int m_PerTimeMoneyCost;
        /// <summary>
        /// Columns 4 to 15 alternate id and value: pair k reads columns 4+2k and 5+2k, so pair 0
        /// uses 4 and 5 and pair 5 uses 14 and 15; index i matches index i of m_BaseAttrValueList.
        /// </summary>
        private List<int> m_BaseAttrIdList = new List<int>();
        private List<int> m_BaseAttrValueList = new List<int>();
        private bool mIsInit = false;
        /// <summary>
        /// The only getter without the mIsInit check, since Load sets m_ID on both paths.
        /// </summary>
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
        public int MoneyType
        {
            get
            {
                // Parses on first read. Setters skip this check, so in delay-load mode a value
                // assigned before any read is overwritten by Init.
                if (!mIsInit) Init();
                return m_MoneyType;
            }
            set
            {
                m_MoneyType = value;
            }
        }
        public int MoneyCost
        {
            get
            {
                if (!mIsInit) Init();
                return m_MoneyCost;
            }
            set
            {
                m_MoneyCost = value;
            }
        }
        public int PerTimeMoneyCost
        {
            get
            {
                if (!mIsInit) Init();
                return m_PerTimeMoneyCost;
            }
            set
            {
                m_PerTimeMoneyCost = value;
            }
        }
        public List<int> BaseAttrIdList
        {
            get
            {
                if (!mIsInit) Init();
                return m_BaseAttrIdList;
            }
            set
            {
                m_BaseAttrIdList = value;
            }
        }
        public List<int> BaseAttrValueList
        {
            get
            {
                if (!mIsInit) Init();
                return m_BaseAttrValueList;
            }
            set
            {
                m_BaseAttrValueList = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row with no tab makes IndexOf return -1 and Substring throw
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // A row shorter than 16 cells throws IndexOutOfRangeException during parsing; a
            // non-numeric cell throws FormatException.
            string[] cols = dataRow.Split('\t');
            m_ID = int.Parse(cols[0]);
            m_MoneyType = int.Parse(cols[1]);
            m_MoneyCost = int.Parse(cols[2]);
            m_PerTimeMoneyCost = int.Parse(cols[3]);
            m_BaseAttrIdList.Add(int.Parse(cols[4]));
            m_BaseAttrValueList.Add(int.Parse(cols[5]));
            m_BaseAttrIdList.Add(int.Parse(cols[6]));
            m_BaseAttrValueList.Add(int.Parse(cols[7]));
            m_BaseAttrIdList.Add(int.Parse(cols[8]));
            m_BaseAttrValueList.Add(int.Parse(cols[9]));
            m_BaseAttrIdList.Add(int.Parse(cols[10]));
            m_BaseAttrValueList.Add(int.Parse(cols[11]));
            m_BaseAttrIdList.Add(int.Parse(cols[12]));
            m_BaseAttrValueList.Add(int.Parse(cols[13]));
            m_BaseAttrIdList.Add(int.Parse(cols[14]));
            m_BaseAttrValueList.Add(int.Parse(cols[15]));
            // Stops getters from calling Init, which would fail on the empty dataRow of this path.
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Deferred parse mirroring Load from column 1 on, including PerTimeMoneyCost at column 3;
        /// it clears dataRow after marking the row parsed, so layout changes belong here and in
        /// Load.
        /// </summary>
        void Init()
        {
            string[] cols = dataRow.Split('\t');
            m_MoneyType = int.Parse(cols[1]);
            m_MoneyCost = int.Parse(cols[2]);
            m_PerTimeMoneyCost = int.Parse(cols[3]);
            m_BaseAttrIdList.Add(int.Parse(cols[4]));
            m_BaseAttrValueList.Add(int.Parse(cols[5]));
            m_BaseAttrIdList.Add(int.Parse(cols[6]));
            m_BaseAttrValueList.Add(int.Parse(cols[7]));
            m_BaseAttrIdList.Add(int.Parse(cols[8]));
            m_BaseAttrValueList.Add(int.Parse(cols[9]));
            m_BaseAttrIdList.Add(int.Parse(cols[10]));
            m_BaseAttrValueList.Add(int.Parse(cols[11]));
            m_BaseAttrIdList.Add(int.Parse(cols[12]));
            m_BaseAttrValueList.Add(int.Parse(cols[13]));
            m_BaseAttrIdList.Add(int.Parse(cols[14]));
            m_BaseAttrValueList.Add(int.Parse(cols[15]));
            mIsInit = true;
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
    }
}
