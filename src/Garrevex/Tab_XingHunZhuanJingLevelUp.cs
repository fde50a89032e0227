/*
 * Holds one row of three integer columns: ID, MoneyType and MoneyCost. Load parses the ID at once
 * and, unless DataProvider.IsDelayLoad is set, the other two as well. In delay mode the first read
 * of MoneyType or MoneyCost runs Init, which parses columns 1 and 2 and clears the kept row.
 */
namespace Garrevex
{
    public class Tab_XingHunZhuanJingLevelUp : IDataUnit
    {
        public int ID
        {
            get{ return m_ID;}
            set{ m_ID=value;}
        }
        public int MoneyType
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MoneyType;}
            set{ m_MoneyType=value;}
        }
        public int MoneyCost
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_MoneyCost;}
            set{ m_MoneyCost=value;}
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // A row with fewer than three fields throws IndexOutOfRangeException; extra fields are
            // ignored.
            string[] strs=dataRow.Split('\t');
            m_ID=int.Parse(strs[0]);
            m_MoneyType=int.Parse(strs[1]);
            m_MoneyCost=int.Parse(strs[2]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Column 0 is not reread here because m_ID already came from Load.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_MoneyType = int.Parse(strs[1]);
            m_MoneyCost = int.Parse(strs[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_MoneyType;
        private int m_MoneyCost;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

    }
}
