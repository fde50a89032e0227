/*
 * Maps one row of eight integer columns, keyed by ExtractId in column 0, onto properties. Load
 * either parses all eight columns or, under DataProvider.IsDelayLoad, only the id plus a copy of
 * the row. In that case the first read of any other property runs Init, which parses columns 1 to
 * 7 and empties the kept row.
 */
namespace Garrevex
{
    public class Tab_XingYunExtractBase : IDataUnit
    {
        /// <summary>
        /// Never calls Init, since Load parses it in both modes; GetId relies on this.
        /// </summary>
        public int ExtractId
        {
            get{ return m_ExtractId;}
            set{ m_ExtractId=value;}
        }
        public int ExtraCostTimes
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_ExtraCostTimes;}
            set{ m_ExtraCostTimes=value;}
        }
        public int CostMoneyType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_CostMoneyType;}
            set{ m_CostMoneyType=value;}
        }
        public int CostMoneyCount
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_CostMoneyCount;}
            set{ m_CostMoneyCount=value;}
        }
        public int AddLuckyValue
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_AddLuckyValue;}
            set{ m_AddLuckyValue=value;}
        }
        public int MaxLuckyValue
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxLuckyValue;}
            set{ m_MaxLuckyValue=value;}
        }
        public int MaxTotalFortune
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxTotalFortune;}
            set{ m_MaxTotalFortune=value;}
        }
        public int FreeListCount
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_FreeListCount;}
            set{ m_FreeListCount=value;}
        }
        /// <summary>
        /// Expects at least eight tab-separated numeric fields; fewer throw
        /// IndexOutOfRangeException, and text that is not an integer throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row like "12\t1\t..." the substring is "12"; with no tab at all, IndexOf
                // gives -1 and Substring throws ArgumentOutOfRangeException.
                m_ExtractId=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strs=dataRow.Split('\t');
            m_ExtractId=int.Parse(strs[0]);
            m_ExtraCostTimes=int.Parse(strs[1]);
            m_CostMoneyType=int.Parse(strs[2]);
            m_CostMoneyCount=int.Parse(strs[3]);
            m_AddLuckyValue=int.Parse(strs[4]);
            m_MaxLuckyValue=int.Parse(strs[5]);
            m_MaxTotalFortune=int.Parse(strs[6]);
            m_FreeListCount=int.Parse(strs[7]);
            // Set after all columns are read, so the getters skip Init, which would fail on the
            // empty stored row.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ExtractId;
        }

        /// <summary>
        /// Column 0 is left alone because m_ExtractId already holds it; the other seven fields are
        /// overwritten in place.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_ExtraCostTimes = int.Parse(strs[1]);
            m_CostMoneyType = int.Parse(strs[2]);
            m_CostMoneyCount = int.Parse(strs[3]);
            m_AddLuckyValue = int.Parse(strs[4]);
            m_MaxLuckyValue = int.Parse(strs[5]);
            m_MaxTotalFortune = int.Parse(strs[6]);
            m_FreeListCount = int.Parse(strs[7]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ExtractId;
        private int m_ExtraCostTimes;
        private int m_CostMoneyType;
        private int m_CostMoneyCount;
        private int m_AddLuckyValue;
        private int m_MaxLuckyValue;
        private int m_MaxTotalFortune;
        private int m_FreeListCount;
        /// <summary>
        /// Kept only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Guards every getter except ExtractId.
        /// </summary>
        private bool mIsInit = false;

    }
}
