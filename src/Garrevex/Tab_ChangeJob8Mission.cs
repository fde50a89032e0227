/*
 * Holds one row of a seven-column tab-separated mission table, with every column parsed as an
 * integer: mission id, description, trigger type, a parameter, a target count, a reward id and a
 * reward count. Load either parses every column or, in DataProvider.IsDelayLoad mode, keeps the
 * row and reads only the mission id. Reading any other property then calls Init once to fill the
 * rest and discard the stored text. GetId exposes MissionId as the row's key.
 */
using System;
using System.Security.Cryptography;
namespace Garrevex
{
    //第八职业任务表
    public class Tab_ChangeJob8Mission : IDataUnit
    {
        /// <summary>
        /// The key column; it is filled by both Load branches and read without an Init check.
        /// </summary>
        int m_MissionId;
        public int MissionId
        {
            get { return m_MissionId; }
            set { m_MissionId = value; }
        }
        /// <summary>
        /// Parsed with int.Parse like every other column here, so the description column must hold
        /// a number, not text.
        /// </summary>
        int m_MissionDesc;
        public int MissionDesc
        {
            get
            {
                if (mIsInit == false)
                {
                    // First read in delayed mode; Init fills all six remaining fields together,
                    // not just this one.
                    Init();
                }
                return m_MissionDesc;
            }
            set
            { m_MissionDesc = value; }
        }
        int m_MissionTriggerType;
        public int MissionTriggerType
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_MissionTriggerType;
            }
            set
            { m_MissionTriggerType = value; }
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
        int m_MissionTargetNum;
        public int MissionTargetNum
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_MissionTargetNum;
            }
            set
            { m_MissionTargetNum = value; }
        }
        int m_RewardId;
        public int RewardId
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_RewardId;
            }
            set
            { m_RewardId = value; }
        }
        int m_RewardNum;
        public int RewardNum
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_RewardNum;
            }
            set
            { m_RewardNum = value; }
        }

        private bool mIsInit = false;
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only the characters before the first tab, e.g. "7\t..." gives 7. A row
                // without a tab throws from Substring because IndexOf returns -1.
                m_MissionId = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so an empty column reaches int.Parse as "" and throws a
            // FormatException.
            string[] row = dataRow.Split('\t');
            m_MissionId = int.Parse(row[0]);
            m_MissionDesc = int.Parse(row[1]);
            m_MissionTriggerType = int.Parse(row[2]);
            m_Param = int.Parse(row[3]);
            m_MissionTargetNum = int.Parse(row[4]);
            m_RewardId = int.Parse(row[5]);
            m_RewardNum = int.Parse(row[6]);

            mIsInit = true;
        }
        /// <summary>
        /// Returns MissionId, not a field named Id, because this table's key column is MissionId.
        /// </summary>
        public int GetId()
        {
            return MissionId;
        }
        private void Init()
        {
            // Only valid after a delayed Load has stored the row; with the initial empty text, row
            // has one element and row[1] throws.
            string[] row = dataRow.Split('\t');
            m_MissionDesc = int.Parse(row[1]);
            m_MissionTriggerType = int.Parse(row[2]);
            m_Param = int.Parse(row[3]);
            m_MissionTargetNum = int.Parse(row[4]);
            m_RewardId = int.Parse(row[5]);
            m_RewardNum = int.Parse(row[6]);

            mIsInit = true;
            // Dropping the text after a successful parse frees it; the true flag stops later
            // getters from reaching Init.
            dataRow = String.Empty;
        }
    }

    //第八职业任务表
    public class Tab_ChangeJob8MissionProvider : DataInstance<Tab_ChangeJob8Mission>
    {
    }
}
