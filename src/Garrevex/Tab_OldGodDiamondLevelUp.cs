/*
 * Holds one row of a level-up table, read from tab-separated text: a money type, a money cost and
 * six attribute id/value pairs. Load parses all 15 columns at once. Under DataProvider.IsDelayLoad
 * it instead keeps the row and reads only the Id, leaving the rest to Init on the first getter
 * call.
 */
using System.Collections.Generic;
namespace Garrevex
{
    // 古神宝石宝石变化表
    public class Tab_OldGodDiamondLevelUp : IDataUnit
    {
        private int m_Id;
        private int m_MoneyType;
        private int m_MoneyCost;
        /// <summary>
        /// Columns 3 to 14 alternate id and value: pair k reads columns 3+2k and 4+2k, so the last
        /// pair, k = 5, reads 13 and 14; index i here matches index i of m_BaseAttrValueList.
        /// </summary>
        private List<int> m_BaseAttrIdList = new List<int>();
        private List<int> m_BaseAttrValueList = new List<int>();
        private bool mIsInit = false;
        /// <summary>
        /// The only getter without the mIsInit check, since Load sets m_Id on both paths.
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
        public int MoneyType
        {
            get
            {
                // Parses on first read. Setters skip this check, so a value assigned in delay-load
                // mode before any read is overwritten by Init.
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
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // A row shorter than 15 cells throws IndexOutOfRangeException during parsing; a
            // non-numeric cell throws FormatException.
            string[] cols = dataRow.Split('\t');
            m_Id = int.Parse(cols[0]);
            m_MoneyType = int.Parse(cols[1]);
            m_MoneyCost = int.Parse(cols[2]);
            m_BaseAttrIdList.Add(int.Parse(cols[3]));
            m_BaseAttrValueList.Add(int.Parse(cols[4]));
            m_BaseAttrIdList.Add(int.Parse(cols[5]));
            m_BaseAttrValueList.Add(int.Parse(cols[6]));
            m_BaseAttrIdList.Add(int.Parse(cols[7]));
            m_BaseAttrValueList.Add(int.Parse(cols[8]));
            m_BaseAttrIdList.Add(int.Parse(cols[9]));
            m_BaseAttrValueList.Add(int.Parse(cols[10]));
            m_BaseAttrIdList.Add(int.Parse(cols[11]));
            m_BaseAttrValueList.Add(int.Parse(cols[12]));
            m_BaseAttrIdList.Add(int.Parse(cols[13]));
            m_BaseAttrValueList.Add(int.Parse(cols[14]));
            // Prevents Init from later running on the empty dataRow of this mode.
            mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Deferred parse mirroring Load from column 1 on; it clears dataRow after marking the row
        /// parsed, so column changes must be made here and in Load.
        /// </summary>
        void Init()
        {
            string[] cols = dataRow.Split('\t');
            m_MoneyType = int.Parse(cols[1]);
            m_MoneyCost = int.Parse(cols[2]);
            m_BaseAttrIdList.Add(int.Parse(cols[3]));
            m_BaseAttrValueList.Add(int.Parse(cols[4]));
            m_BaseAttrIdList.Add(int.Parse(cols[5]));
            m_BaseAttrValueList.Add(int.Parse(cols[6]));
            m_BaseAttrIdList.Add(int.Parse(cols[7]));
            m_BaseAttrValueList.Add(int.Parse(cols[8]));
            m_BaseAttrIdList.Add(int.Parse(cols[9]));
            m_BaseAttrValueList.Add(int.Parse(cols[10]));
            m_BaseAttrIdList.Add(int.Parse(cols[11]));
            m_BaseAttrValueList.Add(int.Parse(cols[12]));
            m_BaseAttrIdList.Add(int.Parse(cols[13]));
            m_BaseAttrValueList.Add(int.Parse(cols[14]));
            mIsInit = true;
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
    }
}
