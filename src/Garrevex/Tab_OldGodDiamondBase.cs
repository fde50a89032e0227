/*
 * Holds one row of tab-separated data made of text fields, two flags, numeric settings and six
 * attribute id/value pairs. Load either parses all 27 columns immediately or, when
 * DataProvider.IsDelayLoad is set, stores the row and reads only the leading ID. Every other
 * getter then calls Init on first access, which parses the stored text once and clears it. Entry i
 * of m_BaseAttrIdList pairs with entry i of m_BaseAttrValueList.
 */
using System.Collections.Generic;
namespace Garrevex
{
    // 神格宝石静态属性表
    public class Tab_OldGodDiamondBase : IDataUnit
    {
        /// <summary>
        /// Filled from column 0 on both Load paths and never by Init, so it is ready as soon as
        /// Load returns.
        /// </summary>
        private int m_ID;
        private string m_Name;
        private string m_Icon;
        private int m_GodId;
        private int m_Type;
        private int m_Step;
        private int m_Quality;
        /// <summary>
        /// Set, like m_CanAuction, by a text comparison rather than bool.Parse, so columns 7 and 8
        /// never raise an exception.
        /// </summary>
        private bool m_IsBind;
        private bool m_CanAuction;
        private int m_SuitId;
        private int m_Decompose;
        /// <summary>
        /// Six pairs spread over columns 11 to 22: pair k reads its id from column 11+2k and its
        /// value from 12+2k, so pair 2 uses columns 15 and 16; after parsing both lists hold six
        /// entries.
        /// </summary>
        private List<int> m_BaseAttrIdList = new List<int>();
        private List<int> m_BaseAttrValueList = new List<int>();
        private int m_GetPathId;
        private string m_Describe;
        private string m_DropModle;
        private int m_SystemRemind;
        /// <summary>
        /// Stays false until every column is parsed; getters other than ID call Init while it is
        /// false.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Its getter skips the mIsInit check because Load fills m_ID on both paths, which keeps
        /// GetId from forcing a full parse.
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
        public string Name
        {
            get
            {
                // Lazy pattern used by all properties below. Setters skip it, so in delay-load
                // mode a value assigned before the first getter is overwritten by Init, and an
                // assigned list gets the parsed entries appended.
                if (!mIsInit) Init();
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        public string Icon
        {
            get
            {
                if (!mIsInit) Init();
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }
        public int GodId
        {
            get
            {
                if (!mIsInit) Init();
                return m_GodId;
            }
            set
            {
                m_GodId = value;
            }
        }
        public int Type
        {
            get
            {
                if (!mIsInit) Init();
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        public int Step
        {
            get
            {
                if (!mIsInit) Init();
                return m_Step;
            }
            set
            {
                m_Step = value;
            }
        }
        public int Quality
        {
            get
            {
                if (!mIsInit) Init();
                return m_Quality;
            }
            set
            {
                m_Quality = value;
            }
        }
        public bool IsBind
        {
            get
            {
                if (!mIsInit) Init();
                return m_IsBind;
            }
            set
            {
                m_IsBind = value;
            }
        }
        public bool CanAuction
        {
            get
            {
                if (!mIsInit) Init();
                return m_CanAuction;
            }
            set
            {
                m_CanAuction = value;
            }
        }
        public int SuitId
        {
            get
            {
                if (!mIsInit) Init();
                return m_SuitId;
            }
            set
            {
                m_SuitId = value;
            }
        }
        public int Decompose
        {
            get
            {
                if (!mIsInit) Init();
                return m_Decompose;
            }
            set
            {
                m_Decompose = value;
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
        public int GetPathId
        {
            get
            {
                if (!mIsInit) Init();
                return m_GetPathId;
            }
            set
            {
                m_GetPathId = value;
            }
        }
        public string Describe
        {
            get
            {
                if (!mIsInit) Init();
                return m_Describe;
            }
            set
            {
                m_Describe = value;
            }
        }
        public string DropModle
        {
            get
            {
                if (!mIsInit) Init();
                return m_DropModle;
            }
            set
            {
                m_DropModle = value;
            }
        }
        public int SystemRemind
        {
            get
            {
                if (!mIsInit) Init();
                return m_SystemRemind;
            }
            set
            {
                m_SystemRemind = value;
            }
        }
        /// <summary>
        /// Branches on the global DataProvider.IsDelayLoad flag: keep the raw text for Init, or
        /// parse everything now and set mIsInit.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab; with no tab, IndexOf gives -1 and
                // Substring throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 27 cells, indexes 0 to 26; fewer cause IndexOutOfRangeException
            // midway, and an empty or non-numeric cell in a numeric column makes int.Parse throw
            // FormatException.
            string[] cols = dataRow.Split('\t');
            m_ID = int.Parse(cols[0]);
            // Text columns 1, 2, 24 and 25 are kept verbatim without trimming; an empty cell
            // yields an empty string.
            m_Name = cols[1];
            m_Icon = cols[2];
            m_GodId = int.Parse(cols[3]);
            m_Type = int.Parse(cols[4]);
            m_Step = int.Parse(cols[5]);
            m_Quality = int.Parse(cols[6]);
            // Upper-casing makes the match case-insensitive: true, True and TRUE give true, while
            // 1, yes or an empty cell give false. The ternary returns the comparison result
            // unchanged.
            m_IsBind = (cols[7].ToUpper().Equals("TRUE")) ? 1 == 1 : false;
            m_CanAuction = (cols[8].ToUpper().Equals("TRUE")) ? 1 == 1 : false;
            m_SuitId = int.Parse(cols[9]);
            m_Decompose = int.Parse(cols[10]);
            m_BaseAttrIdList.Add(int.Parse(cols[11]));
            m_BaseAttrValueList.Add(int.Parse(cols[12]));
            m_BaseAttrIdList.Add(int.Parse(cols[13]));
            m_BaseAttrValueList.Add(int.Parse(cols[14]));
            m_BaseAttrIdList.Add(int.Parse(cols[15]));
            m_BaseAttrValueList.Add(int.Parse(cols[16]));
            m_BaseAttrIdList.Add(int.Parse(cols[17]));
            m_BaseAttrValueList.Add(int.Parse(cols[18]));
            m_BaseAttrIdList.Add(int.Parse(cols[19]));
            m_BaseAttrValueList.Add(int.Parse(cols[20]));
            m_BaseAttrIdList.Add(int.Parse(cols[21]));
            m_BaseAttrValueList.Add(int.Parse(cols[22]));
            m_GetPathId = int.Parse(cols[23]);
            m_Describe = cols[24];
            m_DropModle = cols[25];
            m_SystemRemind = int.Parse(cols[26]);
            // With this set, no getter calls Init, which would fail on the empty dataRow of this
            // mode.
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Deferred parse of the row kept by Load: same column indexes as the full path, skipping
        /// column 0, after which it marks the row parsed and releases the text. Layout changes must
        /// be made in both places.
        /// </summary>
        void Init()
        {
            string[] cols = dataRow.Split('\t');
            m_Name = cols[1];
            m_Icon = cols[2];
            m_GodId = int.Parse(cols[3]);
            m_Type = int.Parse(cols[4]);
            m_Step = int.Parse(cols[5]);
            m_Quality = int.Parse(cols[6]);
            m_IsBind = (cols[7].ToUpper().Equals("TRUE")) ? 1 == 1 : false;
            m_CanAuction = (cols[8].ToUpper().Equals("TRUE")) ? 1 == 1 : false;
            m_SuitId = int.Parse(cols[9]);
            m_Decompose = int.Parse(cols[10]);
            m_BaseAttrIdList.Add(int.Parse(cols[11]));
            m_BaseAttrValueList.Add(int.Parse(cols[12]));
            m_BaseAttrIdList.Add(int.Parse(cols[13]));
            m_BaseAttrValueList.Add(int.Parse(cols[14]));
            m_BaseAttrIdList.Add(int.Parse(cols[15]));
            m_BaseAttrValueList.Add(int.Parse(cols[16]));
            m_BaseAttrIdList.Add(int.Parse(cols[17]));
            m_BaseAttrValueList.Add(int.Parse(cols[18]));
            m_BaseAttrIdList.Add(int.Parse(cols[19]));
            m_BaseAttrValueList.Add(int.Parse(cols[20]));
            m_BaseAttrIdList.Add(int.Parse(cols[21]));
            m_BaseAttrValueList.Add(int.Parse(cols[22]));
            m_GetPathId = int.Parse(cols[23]);
            m_Describe = cols[24];
            m_DropModle = cols[25];
            m_SystemRemind = int.Parse(cols[26]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        /// <summary>
        /// Non-empty only between a delay-mode Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
