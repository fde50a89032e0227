/*
 * Turns one nine-column tab-separated row into integer fields, parsed either immediately or on
 * first use. With DataProvider.IsDelayLoad set, Load stores the row and parses only the ID in
 * front of the first tab; otherwise it parses all nine columns and sets mIsInit. Each other getter
 * calls Init while mIsInit is false, and Init parses columns 1 to 8 from the stored row, sets the
 * flag and empties the row.
 */
using System;

namespace Garrevex
{
    public partial class Tab_LuckyRollDailyMissions : IDataUnit
    {
        private int m_ID;

        private int m_StrId;

        private int m_LogicType;

        private int m_RewardItem;

        private int m_RewardCount;

        private int m_TypeParam;

        private int m_FunctionId;

        private int m_UIInfoId;

        private int m_Param;

        private bool mIsInit;

        public int ID
        {
            // Load fills ID in both modes, so this getter does not check mIsInit.
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public int StrId
        {
            get
            {
                // In delayed mode the first access to any non-ID field parses all of them at once,
                // and later reads skip the parse.
                if (false == mIsInit)
                    Init();

                return m_StrId;
            }
            set
            {
                m_StrId = value;
            }
        }

        public int LogicType
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_LogicType;
            }
            set
            {
                m_LogicType = value;
            }
        }

        public int RewardItem
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_RewardItem;
            }
            set
            {
                m_RewardItem = value;
            }
        }

        public int RewardCount
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_RewardCount;
            }
            set
            {
                m_RewardCount = value;
            }
        }

        public int TypeParam
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_TypeParam;
            }
            set
            {
                m_TypeParam = value;
            }
        }

        public int FunctionId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_FunctionId;
            }
            set
            {
                m_FunctionId = value;
            }
        }

        public int UIInfoId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_UIInfoId;
            }
            set
            {
                m_UIInfoId = value;
            }
        }

        public int Param
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Param;
            }
            set
            {
                m_Param = value;
            }
        }
    }

    public partial class Tab_LuckyRollDailyMissions : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Only the ID before the first tab is parsed now; a row with no tab gives IndexOf
                // -1, and Substring throws.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_ID = int.Parse(dataRowId);

                return;
            }

            // Each column is read by position, so a row with fewer than nine fields throws
            // IndexOutOfRangeException, and a blank or non-numeric cell makes int.Parse throw
            // FormatException.
            string[] parts = dataRow.Split('\t');

            m_ID = int.Parse(parts[0]);

            m_StrId = int.Parse(parts[1]);

            m_LogicType = int.Parse(parts[2]);

            m_RewardItem = int.Parse(parts[3]);

            m_RewardCount = int.Parse(parts[4]);

            m_TypeParam = int.Parse(parts[5]);

            m_FunctionId = int.Parse(parts[6]);

            m_UIInfoId = int.Parse(parts[7]);

            m_Param = int.Parse(parts[8]);

            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        public int GetId()
        {
            return ID;
        }
    }
    public partial class Tab_LuckyRollDailyMissions : IDataUnit
    {
        /// <summary>
        /// Stored row text for delayed parsing; Init resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        private void Init()
        {
            // Starts at column 1 because Load already parsed ID; the positions have to match the
            // eager branch in Load.
            string[] parts = dataRow.Split('\t');



            m_StrId = int.Parse(parts[1]);

            m_LogicType = int.Parse(parts[2]);

            m_RewardItem = int.Parse(parts[3]);

            m_RewardCount = int.Parse(parts[4]);

            m_TypeParam = int.Parse(parts[5]);

            m_FunctionId = int.Parse(parts[6]);

            m_UIInfoId = int.Parse(parts[7]);

            m_Param = int.Parse(parts[8]);

            mIsInit = true;
            // Frees the row text, since mIsInit now stops Init from running again.
            dataRow = string.Empty;
        }
    }
}
