/*
 * Converts an eight-column tab-separated row of integers into a mission entry: ID, text ID, reward
 * count, type parameter, function ID, refresh type, jump info ID and a parameter. Load parses all
 * columns immediately unless DataProvider.IsDelayLoad is set. In that case it keeps the row and
 * parses only the ID, and the first call to any other getter runs Init for the rest. mIsInit is
 * the flag shared by the getters, Load and Init.
 */
using System;

namespace Garrevex
{
    public class Tab_MondayLuckDrawMissions : IDataUnit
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
            // No lazy check here, so reading the ID leaves the rest of a delayed row unparsed.
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// 描述ID
        /// </summary>
        private int m_StrId = 0;
        public int StrId
        {
            set
            {
                m_StrId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_StrId;
            }
        }

        /// <summary>
        /// 奖励次数
        /// </summary>
        private int m_RewardCount = 0;
        public int RewardCount
        {
            set
            {
                m_RewardCount = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RewardCount;
            }
        }

        /// <summary>
        /// 任务类型参数
        /// </summary>
        private int m_TypeParam = 0;
        public int TypeParam
        {
            set
            {
                m_TypeParam = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_TypeParam;
            }
        }

        /// <summary>
        /// 功能ID
        /// </summary>
        private int m_FunctionId = 0;
        public int FunctionId
        {
            set
            {
                m_FunctionId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_FunctionId;
            }
        }

        /// <summary>
        /// 每日刷新/一次性
        /// </summary>
        private int m_RefreshType = 0;
        /// <summary>
        /// Comes from column 5 and is stored as a plain integer, with no check of which values are
        /// allowed.
        /// </summary>
        public int RefreshType
        {
            set
            {
                m_RefreshType = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RefreshType;
            }
        }

        /// <summary>
        /// 跳转信息ID
        /// </summary>
        private int m_UIInfoId = 0;
        public int UIInfoId
        {
            set
            {
                m_UIInfoId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_UIInfoId;
            }
        }

        /// <summary>
        /// 任务参数
        /// </summary>
        private int m_Param = 0;
        public int Param
        {
            set
            {
                m_Param = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_Param;
            }
        }

        private string dataRow = string.Empty;
        
        /// <summary>
        /// Expects integers in columns 0 to 7; columns beyond 7 are ignored. Fewer than eight
        /// columns throw IndexOutOfRangeException, and any cell int.Parse rejects, an empty one
        /// included, throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the substring before the first tab as the ID, so "15\t2001\t..." yields
                // 15. Without a tab, IndexOf returns -1 and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_ID = int.Parse(strArr[0]);
            m_StrId = int.Parse(strArr[1]);
            m_RewardCount = int.Parse(strArr[2]);
            m_TypeParam = int.Parse(strArr[3]);
            m_FunctionId = int.Parse(strArr[4]);
            m_RefreshType = int.Parse(strArr[5]);
            m_UIInfoId = int.Parse(strArr[6]);
            m_Param = int.Parse(strArr[7]);
            // Without this flag, the first getter call would run Init against an empty dataRow and
            // throw.
            mIsInit = true;
        }

        /// <summary>
        /// Reads through ID, which never calls Init, so the other columns stay unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Parses columns 1 to 7 with the same index mapping as the eager branch of Load; both must
        /// be updated together.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_StrId = int.Parse(strArr[1]);
            m_RewardCount = int.Parse(strArr[2]);
            m_TypeParam = int.Parse(strArr[3]);
            m_FunctionId = int.Parse(strArr[4]);
            m_RefreshType = int.Parse(strArr[5]);
            m_UIInfoId = int.Parse(strArr[6]);
            m_Param = int.Parse(strArr[7]);
            mIsInit = true;
            // Empties the kept row after its values are copied into fields.
            dataRow = string.Empty;
        }
        #endregion
    }
}
