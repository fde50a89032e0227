/*
 * Turns one seven-column tab-separated row into an ID, three passive-skill ids, a UI flag and two
 * level values. Load parses everything immediately unless DataProvider.IsDelayLoad is on. In that
 * case it keeps the row and parses only the ID, and the first read of any other property runs Init
 * to fill the rest and discard the stored row. Tab_StarSoulSkillProvider is an empty DataInstance
 * subclass for this row type.
 */
using System;

namespace Garrevex
{
    public class Tab_StarSoulSkill : IDataUnit
    {
        private int m_ID;
        private int m_PassiveSkillId;
        private int m_ReplacePassiveSkillId;
        private int m_InvalidPassiveSkillId;
        private bool m_IsShowOnUI;
        private int m_UnLockLevel;
        private int m_SkillLevel;
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// Every getter except ID checks mIsInit, so once Init succeeds no further parsing happens.
        /// Setters write the field without setting mIsInit, so on a delayed row the first getter
        /// still lets Init replace a value set earlier.
        /// </summary>
        public int PassiveSkillId { get { if(!mIsInit){ Init(); } return m_PassiveSkillId; } set { m_PassiveSkillId = value; } }
        public int ReplacePassiveSkillId { get { if(!mIsInit){ Init(); } return m_ReplacePassiveSkillId; } set { m_ReplacePassiveSkillId = value; } }
        public int InvalidPassiveSkillId { get { if(!mIsInit){ Init(); } return m_InvalidPassiveSkillId; } set { m_InvalidPassiveSkillId = value; } }
        public bool IsShowOnUI { get { if(!mIsInit){ Init(); } return m_IsShowOnUI; } set { m_IsShowOnUI = value; } }
        public int UnLockLevel { get { if(!mIsInit){ Init(); } return m_UnLockLevel; } set { m_UnLockLevel = value; } }
        public int SkillLevel { get { if(!mIsInit){ Init(); } return m_SkillLevel; } set { m_SkillLevel = value; } }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                m_ID =  int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            m_PassiveSkillId = int.Parse(rowArray[1]);
            m_ReplacePassiveSkillId = int.Parse(rowArray[2]);
            m_InvalidPassiveSkillId = int.Parse(rowArray[3]);
            // The flag is true only when the column, upper-cased, equals TRUE, so "true" and
            // "True" count, while "1" or an empty column give false without throwing.
            m_IsShowOnUI = ((rowArray[4]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_UnLockLevel = int.Parse(rowArray[5]);
            m_SkillLevel = int.Parse(rowArray[6]);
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

            m_PassiveSkillId = int.Parse(rowArray[1]);
            m_ReplacePassiveSkillId = int.Parse(rowArray[2]);
            m_InvalidPassiveSkillId = int.Parse(rowArray[3]);
            m_IsShowOnUI = ((rowArray[4]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_UnLockLevel = int.Parse(rowArray[5]);
            m_SkillLevel = int.Parse(rowArray[6]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    public class Tab_StarSoulSkillProvider : DataInstance<Tab_StarSoulSkill>
    {
    }
}
