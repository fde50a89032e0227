/*
 * Holds one row of tab-separated data with text fields, numeric settings and six attribute
 * id/value pairs. Load parses all 25 columns at once, or, when DataProvider.IsDelayLoad is set,
 * keeps the raw row and reads only the Id. Every other getter checks mIsInit and, on first access,
 * calls Init, which parses the stored text once and then discards it. Entry i of m_BaseAttrIdList
 * pairs with entry i of m_BaseAttrValueList.
 */
using System.Collections.Generic;
namespace Garrevex
{
    // 神格物品静态属性表
    public class Tab_OldGodItemBase : IDataUnit
    {
        /// <summary>
        /// Set from column 0 by both Load paths and never by Init, so it is usable straight after
        /// Load.
        /// </summary>
        private int m_Id;
        private string m_Name;
        private string m_Icon;
        private int m_GodId;
        private int m_Component;
        private int m_Quality;
        private int m_StarCount;
        private int m_DecomposeCount;
        private int m_PassiveSkillId;
        /// <summary>
        /// Columns 9 to 20 alternate id and value: pair k reads columns 9+2k and 10+2k, so pair 3
        /// uses columns 15 and 16; once parsed each list holds six entries.
        /// </summary>
        private List<int> m_BaseAttrIdList = new List<int>();
        private List<int> m_BaseAttrValueList = new List<int>();
        private int m_GetPathID;
        private string m_ItemDesc;
        private string m_DropModel;
        private int m_SystemRemind;
        /// <summary>
        /// False until all columns are parsed; every getter except Id calls Init while it is false.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Its getter has no mIsInit check, so GetId never forces the full parse.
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
        public string Name
        {
            get
            {
                // Lazy read shared by the properties below. Setters bypass it, so in delay-load
                // mode a value assigned before the first getter is overwritten by Init, and an
                // assigned list has the parsed entries appended.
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
        public int Component
        {
            get
            {
                if (!mIsInit) Init();
                return m_Component;
            }
            set
            {
                m_Component = value;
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
        public int StarCount
        {
            get
            {
                if (!mIsInit) Init();
                return m_StarCount;
            }
            set
            {
                m_StarCount = value;
            }
        }
        public int DecomposeCount
        {
            get
            {
                if (!mIsInit) Init();
                return m_DecomposeCount;
            }
            set
            {
                m_DecomposeCount = value;
            }
        }
        public int PassiveSkillId
        {
            get
            {
                if (!mIsInit) Init();
                return m_PassiveSkillId;
            }
            set
            {
                m_PassiveSkillId = value;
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
        public int GetPathID
        {
            get
            {
                if (!mIsInit) Init();
                return m_GetPathID;
            }
            set
            {
                m_GetPathID = value;
            }
        }
        public string ItemDesc
        {
            get
            {
                if (!mIsInit) Init();
                return m_ItemDesc;
            }
            set
            {
                m_ItemDesc = value;
            }
        }
        public string DropModel
        {
            get
            {
                if (!mIsInit) Init();
                return m_DropModel;
            }
            set
            {
                m_DropModel = value;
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
        /// Chooses between storing the raw text for Init and parsing everything immediately, based
        /// on the global DataProvider.IsDelayLoad flag.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed; with no tab, IndexOf returns -1
                // and Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 25 cells, indexes 0 to 24; a shorter row throws
            // IndexOutOfRangeException part way through, and a non-numeric cell in a numeric
            // column makes int.Parse throw FormatException.
            string[] cols = dataRow.Split('\t');
            m_Id = int.Parse(cols[0]);
            // Text columns 1, 2, 22 and 23 are stored verbatim; an empty cell gives an empty
            // string.
            m_Name = cols[1];
            m_Icon = cols[2];
            m_GodId = int.Parse(cols[3]);
            m_Component = int.Parse(cols[4]);
            m_Quality = int.Parse(cols[5]);
            m_StarCount = int.Parse(cols[6]);
            m_DecomposeCount = int.Parse(cols[7]);
            m_PassiveSkillId = int.Parse(cols[8]);
            m_BaseAttrIdList.Add(int.Parse(cols[9]));
            m_BaseAttrValueList.Add(int.Parse(cols[10]));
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
            m_GetPathID = int.Parse(cols[21]);
            m_ItemDesc = cols[22];
            m_DropModel = cols[23];
            m_SystemRemind = int.Parse(cols[24]);
            // Keeps getters from calling Init, which would fail on the empty dataRow of this path.
            mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Deferred parse of the text kept by Load, using the same indexes as the full path but
        /// skipping column 0; it then marks the row parsed and releases the text. Any column change
        /// must be made here and in Load.
        /// </summary>
        void Init()
        {
            string[] cols = dataRow.Split('\t');
            m_Name = cols[1];
            m_Icon = cols[2];
            m_GodId = int.Parse(cols[3]);
            m_Component = int.Parse(cols[4]);
            m_Quality = int.Parse(cols[5]);
            m_StarCount = int.Parse(cols[6]);
            m_DecomposeCount = int.Parse(cols[7]);
            m_PassiveSkillId = int.Parse(cols[8]);
            m_BaseAttrIdList.Add(int.Parse(cols[9]));
            m_BaseAttrValueList.Add(int.Parse(cols[10]));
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
            m_GetPathID = int.Parse(cols[21]);
            m_ItemDesc = cols[22];
            m_DropModel = cols[23];
            m_SystemRemind = int.Parse(cols[24]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        /// <summary>
        /// Non-empty only between a delay-mode Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
