/*
 * Holds one row of the offline reward settlement table, parsed from tab-separated text into typed
 * properties. Load takes one of two paths chosen by DataProvider.IsDelayLoad: it parses every
 * column at once, or it keeps the raw row and reads only the leading Id. In the deferred case each
 * getter except Id checks mIsInit and calls Init on first use. Init parses the stored text once
 * and then drops it. The paired lists are filled by index, so entry i of an id list belongs with
 * entry i of its value list.
 */
using System.Collections.Generic;
namespace Garrevex
{
    // 离线奖励结算表
    public class Tab_OfflineReward : IDataUnit
    {
        /// <summary>
        /// Set from column 0 on both Load paths and never touched by Init, so it is valid as soon
        /// as Load returns.
        /// </summary>
        private int m_Id;
        private int m_SceneType;
        /// <summary>
        /// Receives columns 2 and 4, while m_RecAttrValueList receives 3 and 5, so index i of each
        /// list forms one pair; columns 2 to 5 reading 7, 100, 9, 50 give ids [7, 9] and values
        /// [100, 50].
        /// </summary>
        private List<int> m_RecAttrIdList = new List<int>();
        private List<int> m_RecAttrValueList = new List<int>();
        private int m_RecMinLv;
        private int m_RecMinDef;
        /// <summary>
        /// Gets columns 8 and 10, matched by index with columns 9 and 11 in m_ViewDropNumList;
        /// after parsing each list holds two entries.
        /// </summary>
        private List<int> m_ViewDroplevelList = new List<int>();
        private List<int> m_ViewDropNumList = new List<int>();
        /// <summary>
        /// Parsed with long.Parse, like m_YuanShenExp, so these two columns accept values beyond
        /// the int range that would make int.Parse throw OverflowException elsewhere.
        /// </summary>
        private long m_StandardExp;
        private int m_RecMinAttrpower;
        private int m_StandardAttrpower;
        /// <summary>
        /// Filled from the four consecutive columns 15 to 18, in column order.
        /// </summary>
        private List<int> m_DropBoxIDList = new List<int>();
        private int m_KPM;
        private long m_YuanShenExp;
        private int m_PlayerLv;
        /// <summary>
        /// False until the whole row is parsed; getters test it to decide whether Init must run
        /// first.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Its getter skips the mIsInit check because Load fills m_Id on either path, so reading
        /// the key never forces a full parse.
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
        public int SceneType
        {
            get
            {
                // Lazy read used by every property below: parse on first access, then return the
                // cached field. Setters skip the check, so in delay-load mode a value assigned
                // before any getter runs is replaced by Init, and an assigned list gets the parsed
                // entries appended to it.
                if (!mIsInit) Init();
                return m_SceneType;
            }
            set
            {
                m_SceneType = value;
            }
        }
        public List<int> RecAttrIdList
        {
            get
            {
                if (!mIsInit) Init();
                return m_RecAttrIdList;
            }
            set
            {
                m_RecAttrIdList = value;
            }
        }
        public List<int> RecAttrValueList
        {
            get
            {
                if (!mIsInit) Init();
                return m_RecAttrValueList;
            }
            set
            {
                m_RecAttrValueList = value;
            }
        }
        public int RecMinLv
        {
            get
            {
                if (!mIsInit) Init();
                return m_RecMinLv;
            }
            set
            {
                m_RecMinLv = value;
            }
        }
        public int RecMinDef
        {
            get
            {
                if (!mIsInit) Init();
                return m_RecMinDef;
            }
            set
            {
                m_RecMinDef = value;
            }
        }
        public List<int> ViewDroplevelList
        {
            get
            {
                if (!mIsInit) Init();
                return m_ViewDroplevelList;
            }
            set
            {
                m_ViewDroplevelList = value;
            }
        }
        public List<int> ViewDropNumList
        {
            get
            {
                if (!mIsInit) Init();
                return m_ViewDropNumList;
            }
            set
            {
                m_ViewDropNumList = value;
            }
        }
        public long StandardExp
        {
            get
            {
                if (!mIsInit) Init();
                return m_StandardExp;
            }
            set
            {
                m_StandardExp = value;
            }
        }
        public int RecMinAttrpower
        {
            get
            {
                if (!mIsInit) Init();
                return m_RecMinAttrpower;
            }
            set
            {
                m_RecMinAttrpower = value;
            }
        }
        public int StandardAttrpower
        {
            get
            {
                if (!mIsInit) Init();
                return m_StandardAttrpower;
            }
            set
            {
                m_StandardAttrpower = value;
            }
        }
        public List<int> DropBoxIDList
        {
            get
            {
                if (!mIsInit) Init();
                return m_DropBoxIDList;
            }
            set
            {
                m_DropBoxIDList = value;
            }
        }
        public int KPM
        {
            get
            {
                if (!mIsInit) Init();
                return m_KPM;
            }
            set
            {
                m_KPM = value;
            }
        }
        public long YuanShenExp
        {
            get
            {
                if (!mIsInit) Init();
                return m_YuanShenExp;
            }
            set
            {
                m_YuanShenExp = value;
            }
        }
        public int PlayerLv
        {
            get
            {
                if (!mIsInit) Init();
                return m_PlayerLv;
            }
            set
            {
                m_PlayerLv = value;
            }
        }
        /// <summary>
        /// With delay loading on, it stores the text and returns early; otherwise it parses all
        /// columns and sets mIsInit so Init never runs for this row.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only the text before the first tab. A row without a tab makes IndexOf
                // return -1, so Substring throws ArgumentOutOfRangeException; a non-numeric id
                // makes int.Parse throw FormatException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 22 tab-separated cells, indexes 0 to 21; a shorter row throws
            // IndexOutOfRangeException part way through, and an empty numeric cell fails
            // int.Parse.
            string[] cols = dataRow.Split('\t');
            m_Id = int.Parse(cols[0]);
            m_SceneType = int.Parse(cols[1]);
            m_RecAttrIdList.Add(int.Parse(cols[2]));
            m_RecAttrValueList.Add(int.Parse(cols[3]));
            m_RecAttrIdList.Add(int.Parse(cols[4]));
            m_RecAttrValueList.Add(int.Parse(cols[5]));
            m_RecMinLv = int.Parse(cols[6]);
            m_RecMinDef = int.Parse(cols[7]);
            m_ViewDroplevelList.Add(int.Parse(cols[8]));
            m_ViewDropNumList.Add(int.Parse(cols[9]));
            m_ViewDroplevelList.Add(int.Parse(cols[10]));
            m_ViewDropNumList.Add(int.Parse(cols[11]));
            m_StandardExp = long.Parse(cols[12]);
            m_RecMinAttrpower = int.Parse(cols[13]);
            m_StandardAttrpower = int.Parse(cols[14]);
            m_DropBoxIDList.Add(int.Parse(cols[15]));
            m_DropBoxIDList.Add(int.Parse(cols[16]));
            m_DropBoxIDList.Add(int.Parse(cols[17]));
            m_DropBoxIDList.Add(int.Parse(cols[18]));
            m_KPM = int.Parse(cols[19]);
            m_YuanShenExp = long.Parse(cols[20]);
            m_PlayerLv = int.Parse(cols[21]);
            // Marking the row parsed stops getters from calling Init, which would fail on the
            // empty dataRow left in this mode.
            mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Deferred half of the parse: splits the text stored by Load and fills every column except
        /// 0, which Load already set. Its column indexes mirror the full parse in Load, so a change
        /// to the table layout must be made in both places.
        /// </summary>
        void Init()
        {
            string[] cols = dataRow.Split('\t');
            m_SceneType = int.Parse(cols[1]);
            m_RecAttrIdList.Add(int.Parse(cols[2]));
            m_RecAttrValueList.Add(int.Parse(cols[3]));
            m_RecAttrIdList.Add(int.Parse(cols[4]));
            m_RecAttrValueList.Add(int.Parse(cols[5]));
            m_RecMinLv = int.Parse(cols[6]);
            m_RecMinDef = int.Parse(cols[7]);
            m_ViewDroplevelList.Add(int.Parse(cols[8]));
            m_ViewDropNumList.Add(int.Parse(cols[9]));
            m_ViewDroplevelList.Add(int.Parse(cols[10]));
            m_ViewDropNumList.Add(int.Parse(cols[11]));
            m_StandardExp = long.Parse(cols[12]);
            m_RecMinAttrpower = int.Parse(cols[13]);
            m_StandardAttrpower = int.Parse(cols[14]);
            m_DropBoxIDList.Add(int.Parse(cols[15]));
            m_DropBoxIDList.Add(int.Parse(cols[16]));
            m_DropBoxIDList.Add(int.Parse(cols[17]));
            m_DropBoxIDList.Add(int.Parse(cols[18]));
            m_KPM = int.Parse(cols[19]);
            m_YuanShenExp = long.Parse(cols[20]);
            m_PlayerLv = int.Parse(cols[21]);
            mIsInit = true;
            // Releases the raw text once its values live in the typed fields.
            dataRow = string.Empty;
        }
        /// <summary>
        /// Holds the raw row only between a delay-mode Load and the first Init; empty otherwise.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
