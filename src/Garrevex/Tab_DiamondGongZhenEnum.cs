/*
 * Parses one tab-separated row into an Id, a ConditionCuilianLv and a Rate. When
 * DataProvider.IsDelayLoad is false, Load parses every column at once. Otherwise Load parses only
 * column 0 and keeps the row, and the first read of another property calls Init to parse the rest
 * and free the row. Id never waits on Init.
 */
namespace Garrevex
{
    using System;

    public class Tab_DiamondGongZhenEnum : IDataUnit
    {
        private int m_Id;
        private int m_ConditionCuilianLv;
        private int m_Rate;
        /// <summary>
        /// Set once the remaining columns are parsed; while it is true, the getters skip Init.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int ConditionCuilianLv
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConditionCuilianLv;
            }
            set { m_ConditionCuilianLv = value; }
        }

        public int Rate
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Rate;
            }
            set { m_Rate = value; }
        }

        public void Load(string dataRow)
        {
            if (!DataProvider.IsDelayLoad)
            {
                var strArrays = dataRow.Split('\t');
                m_Id = int.Parse(strArrays[0]);
                ConditionCuilianLv = int.Parse(strArrays[1]);
                Rate = int.Parse(strArrays[2]);
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            // Only the text before the first tab is parsed here; a row with no tab makes IndexOf
            // return -1, and Substring then throws.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            var strArrays = dataRow.Split('\t');
            ConditionCuilianLv = int.Parse(strArrays[1]);
            Rate = int.Parse(strArrays[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
