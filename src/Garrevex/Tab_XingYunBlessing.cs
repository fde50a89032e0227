/*
 * Reads one tab-separated row of fourteen columns keyed by the event id in column 0. Load parses
 * that id every time. If DataProvider.IsDelayLoad is set, it keeps the raw row and returns;
 * otherwise it parses columns 1 to 13 and sets mIsInit. Each getter except EventId calls Init
 * while mIsInit is false, and Init parses the same columns from the kept row, sets mIsInit and
 * empties the row, so later reads cost only a field access.
 */
using System.Globalization;
namespace Garrevex
{
    public class Tab_XingYunBlessing : IDataUnit
    {
        /// <summary>
        /// Plain field access: Load sets m_EventId in both modes, so GetId works on a deferred
        /// record without parsing the rest.
        /// </summary>
        public int EventId
        {
            get{ return m_EventId;}
            set{ m_EventId=value;}
        }
        public int BlessType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_BlessType;}
            set{ m_BlessType=value;}
        }
        public int RewardID
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_RewardID;}
            set{ m_RewardID=value;}
        }
        public int RewardNum
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_RewardNum;}
            set{ m_RewardNum=value;}
        }
        public int SpecialEventType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_SpecialEventType;}
            set{ m_SpecialEventType=value;}
        }
        /// <summary>
        /// The only float column here, column 5. It is parsed with the invariant culture.
        /// </summary>
        public float SpecialEventParam
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_SpecialEventParam;}
            set{ m_SpecialEventParam=value;}
        }
        public int BuffID
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_BuffID;}
            set{ m_BuffID=value;}
        }
        public int BufDescId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_BufDescId;}
            set{ m_BufDescId=value;}
        }
        public int EventWeights
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_EventWeights;}
            set{ m_EventWeights=value;}
        }
        /// <summary>
        /// LevelLimitType, MinLevelLimit and MaxLevelLimit come from columns 9, 10 and 11; this
        /// class only stores them and applies no check such as min not exceeding max.
        /// </summary>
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
        /// Needs at least fourteen tab-separated fields; more are ignored, fewer throw
        /// IndexOutOfRangeException, and a non-numeric field throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // IndexOf finds the first tab, so for a row starting "3007\t" only "3007" is
                // parsed; a row without any tab makes Substring throw.
                m_EventId=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strs=dataRow.Split('\t');
            m_EventId=int.Parse(strs[0]);
            m_BlessType=int.Parse(strs[1]);
            m_RewardID=int.Parse(strs[2]);
            m_RewardNum=int.Parse(strs[3]);
            m_SpecialEventType=int.Parse(strs[4]);
            // For example, "1.5" parses as one and a half even where the current locale writes
            // decimals with a comma.
            m_SpecialEventParam=float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_BuffID=int.Parse(strs[6]);
            m_BufDescId=int.Parse(strs[7]);
            m_EventWeights=int.Parse(strs[8]);
            m_LevelLimitType=int.Parse(strs[9]);
            m_MinLevelLimit=int.Parse(strs[10]);
            m_MaxLevelLimit=int.Parse(strs[11]);
            m_RankLimit=int.Parse(strs[12]);
            m_ActivityBaseId=int.Parse(strs[13]);
            // Marks the record ready so getters never reach Init, whose stored row is still empty
            // after an eager load.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return EventId;
        }

        /// <summary>
        /// Parses columns 1 to 13 exactly as Load does; if Load was never called, the row is empty,
        /// Split returns a single field and strs[1] throws.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_BlessType = int.Parse(strs[1]);
            m_RewardID = int.Parse(strs[2]);
            m_RewardNum = int.Parse(strs[3]);
            m_SpecialEventType = int.Parse(strs[4]);
            m_SpecialEventParam = float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_BuffID = int.Parse(strs[6]);
            m_BufDescId = int.Parse(strs[7]);
            m_EventWeights = int.Parse(strs[8]);
            m_LevelLimitType = int.Parse(strs[9]);
            m_MinLevelLimit = int.Parse(strs[10]);
            m_MaxLevelLimit = int.Parse(strs[11]);
            m_RankLimit = int.Parse(strs[12]);
            m_ActivityBaseId = int.Parse(strs[13]);
            // Both assignments follow the parse, so an exception part-way leaves mIsInit false and
            // the next read tries Init again.
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_EventId;
        private int m_BlessType;
        private int m_RewardID;
        private int m_RewardNum;
        private int m_SpecialEventType;
        private float m_SpecialEventParam;
        private int m_BuffID;
        private int m_BufDescId;
        private int m_EventWeights;
        private int m_LevelLimitType;
        private int m_MinLevelLimit;
        private int m_MaxLevelLimit;
        private int m_RankLimit;
        private int m_ActivityBaseId;
        /// <summary>
        /// Raw row held between a delayed Load and the first Init; empty in every other case.
        /// </summary>
        private string dataRow = string.Empty;
        private bool mIsInit = false;

    }
}
