/*
 * Holds a three-column tab-separated row as ID, ScoreLimit and DicId. Load parses all three at
 * once, or, with DataProvider.IsDelayLoad set, stores the row and parses only ID. Init then parses
 * columns 1 and 2 on the first read of either other property.
 */
using System;

namespace Garrevex
{
    public partial class Tab_LuckyRollMission : IDataUnit
    {
        private int m_ID;

        private int m_ScoreLimit;

        private int m_DicId;

        private bool mIsInit;

        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public int ScoreLimit
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_ScoreLimit;
            }
            set
            {
                m_ScoreLimit = value;
            }
        }

        public int DicId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_DicId;
            }
            set
            {
                m_DicId = value;
            }
        }
    }

    public partial class Tab_LuckyRollMission : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // A row with no tab makes Substring throw, because IndexOf returns -1.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_ID = int.Parse(dataRowId);

                return;
            }

            string[] parts = dataRow.Split('\t');

            m_ID = int.Parse(parts[0]);

            m_ScoreLimit = int.Parse(parts[1]);

            m_DicId = int.Parse(parts[2]);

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
    public partial class Tab_LuckyRollMission : IDataUnit
    {
        private string dataRow = string.Empty;

        private void Init()
        {
            // Column 0 is skipped because Load already set ID from it.
            string[] parts = dataRow.Split('\t');



            m_ScoreLimit = int.Parse(parts[1]);

            m_DicId = int.Parse(parts[2]);

            mIsInit = true;
            // The row text is released once parsed; mIsInit prevents a second Init.
            dataRow = string.Empty;
        }
    }
}
