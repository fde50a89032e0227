/*
 * Holds one row of three integers, Id, LimitLevel and LimitMissionID, read from tab-separated
 * columns 0 to 2. With DataProvider.IsDelayLoad set, Load keeps the raw row and parses only Id,
 * and the first read of either other property calls Init to parse both. Without it, Load parses
 * all three and sets mIsInit, so Init never runs.
 */
namespace Garrevex
{
    using System;
    
    public class Tab_ChatRobotBase : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private int m_LimitLevel;
        private int m_LimitMissionID;
        
        private bool mIsInit;
        
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        
        /// <summary>
        /// 机器人出现等级
        /// </summary>
        public int LimitLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_LimitLevel;
            }
            // In delayed mode, a value set here before any getter runs is overwritten. The setter
            // leaves mIsInit false, so the next getter calls Init.
            set
            {
                this.m_LimitLevel = value;
            }
        }
        /// <summary>
        /// 机器人显示时的检查主任务是否完成
        /// </summary>
        public int LimitMissionID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_LimitMissionID;
            }
            set
            {
                this.m_LimitMissionID = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_LimitLevel= int.Parse(data[1]);
            this.m_LimitMissionID= int.Parse(data[2]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            string[] data = dataRow.Split('\t');
            this.m_LimitLevel= int.Parse(data[1]);
            this.m_LimitMissionID= int.Parse(data[2]);
            mIsInit = true;
            // Clearing the row releases its text once both fields hold parsed values.
            dataRow = string.Empty;
        }
    }
}
