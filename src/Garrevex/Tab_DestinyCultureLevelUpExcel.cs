/*
 * Turns one tab-separated row into a seven-column record: an id, a cost item and count, a passive
 * skill id, a temper limit and two description strings. Load either parses every column at once
 * or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the id. The first
 * read of any other property then runs Init, which parses the rest and drops the stored text.
 */
namespace Garrevex
{
    public class Tab_DestinyCultureLevelUp : IDataUnit
    {
        /// <summary>
        /// Holds the row only between a delayed Load and the first Init; it stays empty in eager
        /// mode.
        /// </summary>
        private string dataRow = string.Empty;

        private int m_Id;
        private int m_CostItemId;
        private int m_CostItemCount;
        private int m_PassiveSkillId;
        private int m_LimitTemperCount;
        private string m_SkillDesc;
        private string m_LockSkillDesc;

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        public int CostItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemId;
            }
            // Setters leave mIsInit untouched, so on a delayed row a value set here before any
            // getter runs is replaced once a getter calls Init.
            set
            {
                m_CostItemId = value;
            }
        }

        public int CostItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemCount;
            }
            set
            {
                m_CostItemCount = value;
            }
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

        public int LimitTemperCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LimitTemperCount;
            }
            set
            {
                m_LimitTemperCount = value;
            }
        }

        public string SkillDesc
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillDesc;
            }
            set
            {
                m_SkillDesc = value;
            }
        }

        public string LockSkillDesc
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LockSkillDesc;
            }
            set
            {
                m_LockSkillDesc = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab, e.g. "1001\t5\t..." gives 1001; a row
                // with no tab makes IndexOf return -1, and Substring then throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Columns are read by position, so the row needs at least seven fields; fewer throw
            // IndexOutOfRangeException.
            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_CostItemId = int.Parse(split[1]);
            m_CostItemCount = int.Parse(split[2]);
            m_PassiveSkillId = int.Parse(split[3]);
            m_LimitTemperCount = int.Parse(split[4]);
            m_SkillDesc = split[5];
            m_LockSkillDesc = split[6];
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Starts at index 1 because Load already set the id; mIsInit then stops it from running
        /// again, and clearing dataRow frees the text.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_CostItemId = int.Parse(split[1]);
            m_CostItemCount = int.Parse(split[2]);
            m_PassiveSkillId = int.Parse(split[3]);
            m_LimitTemperCount = int.Parse(split[4]);
            m_SkillDesc = split[5];
            m_LockSkillDesc = split[6];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinyCultureLevelUpProvider : DataInstance<Tab_DestinyCultureLevelUp>
    {
    }
}
