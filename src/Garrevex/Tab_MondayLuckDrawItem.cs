/*
 * Parses an eight-column tab-separated row of integers into an ID plus count, reward type, weight,
 * unlock level, count limit and two model IDs. Load fills every field at once or, when
 * DataProvider.IsDelayLoad is set, stores the row and reads only the ID, leaving the rest for Init
 * on the first getter call. mIsInit records whether the row has been parsed, and dataRow carries
 * the text between Load and Init. Load must therefore come before any getter other than ID.
 */
using System;

namespace Garrevex
{
    public class Tab_MondayLuckDrawItem : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_ID = 0;
        public int ID
        {
            set
            {
                m_ID = value;
            }
            // Reads m_ID without the Init check, so GetId and ID never force the remaining columns
            // to be parsed.
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// 反馈物品数量或货币数量或表id
        /// </summary>
        private int m_ItemCount = 0;
        public int ItemCount
        {
            set
            {
                m_ItemCount = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
        }

        /// <summary>
        /// 反馈类型，1-物品，2-货币，3-每日任务，4-首转副本
        /// </summary>
        private int m_RewardType = 0;
        public int RewardType
        {
            set
            {
                m_RewardType = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RewardType;
            }
        }

        /// <summary>
        /// 权重
        /// </summary>
        private int m_Weight = 0;
        public int Weight
        {
            set
            {
                m_Weight = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_Weight;
            }
        }

        /// <summary>
        /// 解锁等级
        /// </summary>
        private int m_UnlockLevel = 0;
        public int UnlockLevel
        {
            set
            {
                m_UnlockLevel = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_UnlockLevel;
            }
        }

        /// <summary>
        /// 奖池次数
        /// </summary>
        private int m_CountLimit = 0;
        public int CountLimit
        {
            set
            {
                m_CountLimit = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_CountLimit;
            }
        }

        /// <summary>
        /// 模型id
        /// </summary>
        private int m_MDId = 0;
        public int MDId
        {
            set
            {
                m_MDId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_MDId;
            }
        }

        /// <summary>
        /// 抽到新奖励时模型id
        /// </summary>
        private int m_ShowNewMDId = 0;
        public int ShowNewMDId
        {
            set
            {
                m_ShowNewMDId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ShowNewMDId;
            }
        }

        private string dataRow = string.Empty;
        
        /// <summary>
        /// Column order is ID, ItemCount, RewardType, Weight, UnlockLevel, CountLimit, MDId,
        /// ShowNewMDId at indexes 0 to 7. A missing column throws at the array index, and a
        /// non-integer cell throws from int.Parse.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is converted; for "7\t100\t1\t..." the ID
                // becomes 7. A row without a tab makes Substring throw
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_ID = int.Parse(strArr[0]);
            m_ItemCount = int.Parse(strArr[1]);
            m_RewardType = int.Parse(strArr[2]);
            m_Weight = int.Parse(strArr[3]);
            m_UnlockLevel = int.Parse(strArr[4]);
            m_CountLimit = int.Parse(strArr[5]);
            m_MDId = int.Parse(strArr[6]);
            m_ShowNewMDId = int.Parse(strArr[7]);
            // Set here so getters skip Init, which would otherwise split the empty dataRow and
            // fail on column 1.
            mIsInit = true;
        }

        /// <summary>
        /// Goes through ID, which has no lazy check, so it identifies the row without parsing the
        /// rest.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Starts at column 1 because column 0 was parsed in Load; its column indexes must match
        /// the eager branch of Load.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_ItemCount = int.Parse(strArr[1]);
            m_RewardType = int.Parse(strArr[2]);
            m_Weight = int.Parse(strArr[3]);
            m_UnlockLevel = int.Parse(strArr[4]);
            m_CountLimit = int.Parse(strArr[5]);
            m_MDId = int.Parse(strArr[6]);
            m_ShowNewMDId = int.Parse(strArr[7]);
            mIsInit = true;
            // Drops the row text after parsing; mIsInit prevents a second Init from reading the
            // empty string.
            dataRow = string.Empty;
        }
        #endregion
    }
}
