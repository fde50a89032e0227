/*
 * Parses a four-column tab-separated row into a skill record: id, passive skill id, a show-on-UI
 * flag and an unlock level. In delay-load mode Load reads only the id, and Init fills the other
 * three on the first getter call; otherwise Load fills everything at once.
 */
namespace Garrevex
{
    public class Tab_DestinySkill : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_ID;
        private int m_PassiveSkillId;
        private bool m_IsShowOnUI;
        private int m_UnLockLevel;

        private bool mIsInit = false;
        public int ID
        {
            get { return m_ID; } 
            set { m_ID = value; } 
        }

        public int PassiveSkillId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillId;
            }
            set
            {
                m_PassiveSkillId = value;
            }
        }

        public bool IsShowOnUI
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowOnUI;
            }
            set
            {
                m_IsShowOnUI = value;
            }
        }

        public int UnLockLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockLevel;
            }
            set
            {
                m_UnLockLevel = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] split = dataRow.Split('\t');
            m_ID = int.Parse(split[0]);
            m_PassiveSkillId = int.Parse(split[1]);
            // The flag is true only when the column upper-cases to exactly TRUE, so "true" and
            // "True" give true, while "1", "yes" or an empty column give false.
            m_IsShowOnUI = split[2].ToUpper().Equals("TRUE") ? true : false;
            m_UnLockLevel = int.Parse(split[3]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats the eager branch of Load from index 1 on, so any change to the column layout has
        /// to be made in both places.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_PassiveSkillId = int.Parse(split[1]);
            m_IsShowOnUI = split[2].ToUpper().Equals("TRUE") ? true : false;
            m_UnLockLevel = int.Parse(split[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinySkillProvider : DataInstance<Tab_DestinySkill>
    {
    }
}
