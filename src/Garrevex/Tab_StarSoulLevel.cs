/*
 * Parses one tab-separated row into an ID and two integer columns. Load either parses everything
 * at once or, when DataProvider.IsDelayLoad is set, keeps the raw row so the first non-ID getter
 * can call Init to parse the rest.
 */
using System;

namespace Garrevex
{
    public class Tab_StarSoulLevel : IDataUnit
    {
        private int m_ID;
        private int m_Exp;
        private int m_AttackValue;
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Exp { get { if(!mIsInit){ Init(); } return m_Exp; } set { m_Exp = value; } }
        public int AttackValue { get { if(!mIsInit){ Init(); } return m_AttackValue; } set { m_AttackValue = value; } }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here, so a row "7\t120\t35" gets ID
                // 7 at once. A row with no tab makes IndexOf return -1 and Substring throw.
                m_ID =  int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            m_Exp = int.Parse(rowArray[1]);
            m_AttackValue = int.Parse(rowArray[2]);
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_Exp = int.Parse(rowArray[1]);
            m_AttackValue = int.Parse(rowArray[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    public class Tab_StarSoulLevelProvider : DataInstance<Tab_StarSoulLevel>
    {
    }
}
