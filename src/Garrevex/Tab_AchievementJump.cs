/*
 * Holds one row of a tab-separated table, where column 0 is the integer ID and column 1 is
 * GetPathBaseId. In delay-load mode, Load keeps the raw row and parses only the ID, and the first
 * GetPathBaseId read parses the rest. Otherwise Load parses both columns at once. The provider
 * class exposes these rows through DataInstance.
 */
using System;

namespace Garrevex
{
    public class Tab_AchievementJump : IDataUnit
    {
        private string dataRow = string.Empty;
        private int m_ID;//主键Id
        private int m_GetPathBaseId;//获取途径基础Id
        private bool mIsInit = false;

        public int ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        public int GetPathBaseId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_GetPathBaseId;
            }
            set { this.m_GetPathBaseId = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "7\t15" gives 7; a row with no tab
                // makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArray = dataRow.Split(new char[] { '\t' });

                m_ID = int.Parse(strArray[0]);
                m_GetPathBaseId = int.Parse(strArray[1]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return this.ID;
        }
        /// <summary>
        /// Runs once, because it sets mIsInit, and then drops the stored row text.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split(new char[] { '\t' });
            m_GetPathBaseId = int.Parse(strArray[1]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_AchievementJumpProvider : DataInstance<Tab_AchievementJump>
    {
    }
}
