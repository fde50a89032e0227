/*
 * Parses a 10-column tab-separated row into an ID, an ActivityName kept as raw text, and eight
 * integer fields. Load either parses every column immediately or, when DataProvider.IsDelayLoad is
 * true, stores the row and reads only the ID. In delayed mode, reading any other property first
 * triggers Init, which parses columns 1 to 9 once and then drops the stored row.
 */
using System;
namespace Garrevex
{
    public class Tab_SYHXianYuMission : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Comes from column 1 copied as-is, with no trimming or parsing, so it may be empty.
        /// </summary>
        private string m_ActivityName;
        private int m_Score;
        private int m_CountLimit;
        private int m_DicId;
        private int m_MDId;
        private int m_ShowItemId;
        private int m_ActivityId;
        private int m_FuntionOpenID;
        private int m_UIID;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// ID has no Init check; both Load paths fill it.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string ActivityName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityName;
            }
            set { m_ActivityName = value; }
        }

        public int Score
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Score;
            }
            set { m_Score = value; }
        }

        public int CountLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CountLimit;
            }
            set { m_CountLimit = value; }
        }

        public int DicId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DicId;
            }
            set { m_DicId = value; }
        }

        public int MDId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MDId;
            }
            set { m_MDId = value; }
        }

        public int ShowItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowItemId;
            }
            set { m_ShowItemId = value; }
        }

        public int ActivityId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityId;
            }
            set { m_ActivityId = value; }
        }

        public int FuntionOpenID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FuntionOpenID;
            }
            set { m_FuntionOpenID = value; }
        }

        public int UIID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UIID;
            }
            set { m_UIID = value; }
        }

        /// <summary>
        /// Needs at least 10 columns; a non-numeric or empty cell in any column other than 1 makes
        /// Int32.Parse throw FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab; with no tab, IndexOf returns -1 and
                // Substring throws.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] temp = dataRow.Split('\t');
            m_ID = Int32.Parse(temp[0]);
            m_ActivityName = temp[1];
            m_Score = Int32.Parse(temp[2]);
            m_CountLimit = Int32.Parse(temp[3]);
            m_DicId = Int32.Parse(temp[4]);
            m_MDId = Int32.Parse(temp[5]);
            m_ShowItemId = Int32.Parse(temp[6]);
            m_ActivityId = Int32.Parse(temp[7]);
            m_FuntionOpenID = Int32.Parse(temp[8]);
            m_UIID = Int32.Parse(temp[9]);
            // Keeps getters from running Init against the empty dataRow left on this path.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Must keep the same column order as Load; it skips column 0 because the ID is already
        /// set.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_ActivityName = temp[1];
            m_Score = Int32.Parse(temp[2]);
            m_CountLimit = Int32.Parse(temp[3]);
            m_DicId = Int32.Parse(temp[4]);
            m_MDId = Int32.Parse(temp[5]);
            m_ShowItemId = Int32.Parse(temp[6]);
            m_ActivityId = Int32.Parse(temp[7]);
            m_FuntionOpenID = Int32.Parse(temp[8]);
            m_UIID = Int32.Parse(temp[9]);
            mIsInit = true;
            // Frees the raw row after parsing; mIsInit stops Init from running again.
            dataRow = String.Empty;
        }
    }
}
