/*
 * Holds one row of a three-column tab-separated table of job-change conditions: an ID, a type and
 * a parameter, all parsed as integers. Load parses the whole row unless DataProvider.IsDelayLoad
 * is set. In that mode it keeps the text and reads only ID, and the first read of Type or Param
 * runs Init to fill both fields and drop the text.
 */
using System;
using System.Security.Cryptography;
namespace Garrevex
{
    //换职业修炼的条件（未达成条件换不了）
    public class Tab_ChangeMenPaiCondition : IDataUnit
    {
        int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        int m_Type;
        public int Type
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_Type;
            }
            set
            { m_Type = value; }
        }
        int m_Param;
        public int Param
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_Param;
            }
            set
            { m_Param = value; }
        }

        private bool mIsInit = false;
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the number before the first tab, so "4\t2\t100" gives 4; a row without
                // a tab throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] row = dataRow.Split('\t');
            m_ID = int.Parse(row[0]);
            m_Type = int.Parse(row[1]);
            m_Param = int.Parse(row[2]);

            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            // Continuing "4\t2\t100", this sets Type to 2 and Param to 100. Called before any
            // Load, the empty text has no row[1], so it throws.
            string[] row = dataRow.Split('\t');
            m_Type = int.Parse(row[1]);
            m_Param = int.Parse(row[2]);

            mIsInit = true;
            dataRow = String.Empty;
        }
    }

    //换职业修炼的条件（未达成条件换不了）
    public class Tab_ChangeMenPaiConditionProvider : DataInstance<Tab_ChangeMenPaiCondition>
    {
    }
}
