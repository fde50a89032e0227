/*
 * Turns one tab-separated row of twenty-two columns, keyed by EventId in column 0, into typed
 * properties: twenty integers, one string and one boolean. Load parses EventId in every mode. With
 * DataProvider.IsDelayLoad set, it stores the raw row and returns; otherwise it parses all columns
 * and sets mIsInit. The other getters call Init on first read while mIsInit is false, and Init
 * parses columns 1 to 21 in the same order as Load, sets mIsInit and empties the stored row. Load
 * therefore has to run before any getter.
 */
namespace Garrevex
{
    public class Tab_XingYunGuideEvent : IDataUnit
    {
        /// <summary>
        /// Read without Init because Load sets m_EventId in both modes; GetId returns it.
        /// </summary>
        public int EventId
        {
            get{ return m_EventId;}
            set{ m_EventId=value;}
        }
        public int EventDescId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_EventDescId;}
            set{ m_EventDescId=value;}
        }
        public int Type
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_Type;}
            set{ m_Type=value;}
        }
        public int ExtraDropItemId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_ExtraDropItemId;}
            set{ m_ExtraDropItemId=value;}
        }
        /// <summary>
        /// Column 4 is kept as raw text with no parsing, so an empty field gives an empty string
        /// rather than an error.
        /// </summary>
        public string ExtraDropItemName
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_ExtraDropItemName;}
            set{ m_ExtraDropItemName=value;}
        }
        public int EvaLevel
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_EvaLevel;}
            set{ m_EvaLevel=value;}
        }
        /// <summary>
        /// True only when column 6 reads "true" in any letter case, such as "TRUE" or "True"; "1",
        /// "yes", an empty field or any other text gives false without an error.
        /// </summary>
        public bool IsShowPrompt
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsShowPrompt;}
            set{ m_IsShowPrompt=value;}
        }
        public int Weights
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_Weights;}
            set{ m_Weights=value;}
        }
        public int LevelLimitType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_LevelLimitType;}
            set{ m_LevelLimitType=value;}
        }
        public int MinLevelLimit
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MinLevelLimit;}
            set{ m_MinLevelLimit=value;}
        }
        public int MaxLevelLimit
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxLevelLimit;}
            set{ m_MaxLevelLimit=value;}
        }
        public int RankLimit
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_RankLimit;}
            set{ m_RankLimit=value;}
        }
        public int AddFactor
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_AddFactor;}
            set{ m_AddFactor=value;}
        }
        /// <summary>
        /// Comes from column 13, before MinFortune in column 14; the two are stored as given, with
        /// no check of their order.
        /// </summary>
        public int MaxFortune
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxFortune;}
            set{ m_MaxFortune=value;}
        }
        public int MinFortune
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MinFortune;}
            set{ m_MinFortune=value;}
        }
        public int MaxAddProportion
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxAddProportion;}
            set{ m_MaxAddProportion=value;}
        }
        public int TriggerProbability
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_TriggerProbability;}
            set{ m_TriggerProbability=value;}
        }
        public int EventTriggerType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_EventTriggerType;}
            set{ m_EventTriggerType=value;}
        }
        public int SystemBroadCastId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_SystemBroadCastId;}
            set{ m_SystemBroadCastId=value;}
        }
        public int WorldServerType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_WorldServerType;}
            set{ m_WorldServerType=value;}
        }
        public int LastRetRatio
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_LastRetRatio;}
            set{ m_LastRetRatio=value;}
        }
        public int ActivityBaseId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_ActivityBaseId;}
            set{ m_ActivityBaseId=value;}
        }
        /// <summary>
        /// Needs at least twenty-two tab-separated fields; fewer throw IndexOutOfRangeException,
        /// and a non-integer in any int column throws FormatException, while columns 4 and 6 never
        /// fail to parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here; a row with no tab gives
                // IndexOf -1 and Substring throws.
                m_EventId=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strs=dataRow.Split('\t');
            m_EventId=int.Parse(strs[0]);
            m_EventDescId=int.Parse(strs[1]);
            m_Type=int.Parse(strs[2]);
            m_ExtraDropItemId=int.Parse(strs[3]);
            m_ExtraDropItemName=strs[4];
            m_EvaLevel=int.Parse(strs[5]);
            // Uppercasing first lets "true", "True" and "TRUE" all match the single literal.
            m_IsShowPrompt=strs[6].ToUpper().Equals("TRUE")?true:false;
            m_Weights=int.Parse(strs[7]);
            m_LevelLimitType=int.Parse(strs[8]);
            m_MinLevelLimit=int.Parse(strs[9]);
            m_MaxLevelLimit=int.Parse(strs[10]);
            m_RankLimit=int.Parse(strs[11]);
            m_AddFactor=int.Parse(strs[12]);
            m_MaxFortune=int.Parse(strs[13]);
            m_MinFortune=int.Parse(strs[14]);
            m_MaxAddProportion=int.Parse(strs[15]);
            m_TriggerProbability=int.Parse(strs[16]);
            m_EventTriggerType=int.Parse(strs[17]);
            m_SystemBroadCastId=int.Parse(strs[18]);
            m_WorldServerType=int.Parse(strs[19]);
            m_LastRetRatio=int.Parse(strs[20]);
            m_ActivityBaseId=int.Parse(strs[21]);
            // Marks the record ready so no getter calls Init, which would fail on the empty stored
            // row.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return EventId;
        }

        /// <summary>
        /// Reached only from a getter while mIsInit is false; it skips column 0, since Load already
        /// parsed EventId, and the rest mirrors Load column for column. If Load was never run, the
        /// stored row is empty, Split returns one field and strs[1] throws.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_EventDescId = int.Parse(strs[1]);
            m_Type = int.Parse(strs[2]);
            m_ExtraDropItemId = int.Parse(strs[3]);
            m_ExtraDropItemName = strs[4];
            m_EvaLevel = int.Parse(strs[5]);
            // Same case-insensitive test as Load, so both modes give the same boolean for a given
            // row.
            m_IsShowPrompt = strs[6].ToUpper().Equals("TRUE") ? true : false;
            m_Weights = int.Parse(strs[7]);
            m_LevelLimitType = int.Parse(strs[8]);
            m_MinLevelLimit = int.Parse(strs[9]);
            m_MaxLevelLimit = int.Parse(strs[10]);
            m_RankLimit = int.Parse(strs[11]);
            m_AddFactor = int.Parse(strs[12]);
            m_MaxFortune = int.Parse(strs[13]);
            m_MinFortune = int.Parse(strs[14]);
            m_MaxAddProportion = int.Parse(strs[15]);
            m_TriggerProbability = int.Parse(strs[16]);
            m_EventTriggerType = int.Parse(strs[17]);
            m_SystemBroadCastId = int.Parse(strs[18]);
            m_WorldServerType = int.Parse(strs[19]);
            m_LastRetRatio = int.Parse(strs[20]);
            m_ActivityBaseId = int.Parse(strs[21]);
            // If any parse above throws, this line is not reached, mIsInit stays false and the
            // next getter read runs Init again from the kept row.
            mIsInit = true;
            // Drops the raw text once every field holds its parsed value.
            dataRow = string.Empty;
        }

        private int m_EventId;
        private int m_EventDescId;
        private int m_Type;
        private int m_ExtraDropItemId;
        private string m_ExtraDropItemName;
        private int m_EvaLevel;
        private bool m_IsShowPrompt;
        private int m_Weights;
        private int m_LevelLimitType;
        private int m_MinLevelLimit;
        private int m_MaxLevelLimit;
        private int m_RankLimit;
        private int m_AddFactor;
        private int m_MaxFortune;
        private int m_MinFortune;
        private int m_MaxAddProportion;
        private int m_TriggerProbability;
        private int m_EventTriggerType;
        private int m_SystemBroadCastId;
        private int m_WorldServerType;
        private int m_LastRetRatio;
        private int m_ActivityBaseId;
        /// <summary>
        /// Holds the row between a delayed Load and the first Init; empty before Load, after an
        /// eager Load and after Init.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Checked by every getter except EventId; set only by Load's eager path and by Init.
        /// </summary>
        private bool mIsInit = false;

    }
}
