/*
 * Maps one row of a thirteen-column tab-separated table to typed fields, with eager or deferred
 * parsing chosen inside Load by DataProvider.IsDelayLoad. Deferred loading stores the row and
 * parses only the leading ID; the first read of any other property calls Init, which parses
 * columns 1 to 12, sets mIsInit and clears the stored row. Name and Icon are kept as raw text,
 * GoalNum and ParamList use 64-bit parsing, and the other cells are parsed as int.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public partial class Tab_LotteryMission : IDataUnit
    {
        private int m_ID;

        private string m_Name;

        private int m_StrDictID;

        private string m_Icon;

        private int m_Type;

        private long m_GoalNum;

        /// <summary>
        /// ParamList and ParamTypeList take alternating columns 6 to 9, so after a parse each holds
        /// two entries and index i of one matches index i of the other.
        /// </summary>
        private List<long> m_ParamList = new List<long>();

        private List<int> m_ParamTypeList = new List<int>();

        /// <summary>
        /// Each bonus list receives one entry per parse, from columns 10, 11 and 12 respectively.
        /// </summary>
        private List<int> m_BonusTypeList = new List<int>();

        private List<int> m_BonusIDList = new List<int>();

        private List<int> m_BonusNumList = new List<int>();

        private bool mIsInit;

        public int ID
        {
            // Both Load paths read ID, so this getter never needs Init.
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                // Runs the one deferred parse of the stored row on first access; mIsInit then
                // makes later reads return the stored field.
                if (false == mIsInit)
                    Init();

                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public int StrDictID
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_StrDictID;
            }
            set
            {
                m_StrDictID = value;
            }
        }

        public string Icon
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }

        public int Type
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public long GoalNum
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_GoalNum;
            }
            set
            {
                m_GoalNum = value;
            }
        }

        public List<long> ParamList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_ParamList;
            }
            set
            {
                m_ParamList = value;
            }
        }

        public List<int> ParamTypeList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_ParamTypeList;
            }
            set
            {
                m_ParamTypeList = value;
            }
        }

        public List<int> BonusTypeList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_BonusTypeList;
            }
            set
            {
                m_BonusTypeList = value;
            }
        }

        public List<int> BonusIDList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_BonusIDList;
            }
            set
            {
                m_BonusIDList = value;
            }
        }

        public List<int> BonusNumList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_BonusNumList;
            }
            set
            {
                m_BonusNumList = value;
            }
        }
    }

    public partial class Tab_LotteryMission : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Keeps the row for Init and parses only the text before the first tab as ID; a
                // row without a tab makes Substring throw ArgumentOutOfRangeException.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_ID = int.Parse(dataRowId);

                return;
            }

            string[] parts = dataRow.Split('\t');

            m_ID = int.Parse(parts[0]);

            // Name and Icon are copied as text without parsing, so an empty cell gives an empty
            // string rather than an exception.
            m_Name = (parts[1]);

            m_StrDictID = int.Parse(parts[2]);

            m_Icon = (parts[3]);

            m_Type = int.Parse(parts[4]);

            // long.Parse accepts values beyond int range, such as 3000000000, which int.Parse
            // would reject with OverflowException.
            m_GoalNum = long.Parse(parts[5]);

            m_ParamList.Add(long.Parse(parts[6]));

            m_ParamTypeList.Add(int.Parse(parts[7]));

            m_ParamList.Add(long.Parse(parts[8]));

            m_ParamTypeList.Add(int.Parse(parts[9]));

            m_BonusTypeList.Add(int.Parse(parts[10]));

            m_BonusIDList.Add(int.Parse(parts[11]));

            m_BonusNumList.Add(int.Parse(parts[12]));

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
    public partial class Tab_LotteryMission : IDataUnit
    {
        /// <summary>
        /// Row text held for deferred parsing and emptied after Init.
        /// </summary>
        private string dataRow = string.Empty;

        private void Init()
        {
            // Column 0 is skipped because Load already set ID; the column positions have to match
            // the eager path in Load.
            string[] parts = dataRow.Split('\t');



            m_Name = (parts[1]);

            m_StrDictID = int.Parse(parts[2]);

            m_Icon = (parts[3]);

            m_Type = int.Parse(parts[4]);

            m_GoalNum = long.Parse(parts[5]);

            m_ParamList.Add(long.Parse(parts[6]));

            m_ParamTypeList.Add(int.Parse(parts[7]));

            m_ParamList.Add(long.Parse(parts[8]));

            m_ParamTypeList.Add(int.Parse(parts[9]));

            m_BonusTypeList.Add(int.Parse(parts[10]));

            m_BonusIDList.Add(int.Parse(parts[11]));

            m_BonusNumList.Add(int.Parse(parts[12]));

            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
