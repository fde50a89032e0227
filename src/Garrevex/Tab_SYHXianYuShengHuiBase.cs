/*
 * Parses an 8-column tab-separated row into an ID, two text fields and five integers. ActivityName
 * comes from column 1, TimeInfo from column 7, and the integers from columns 2 to 6. Load parses
 * everything immediately unless DataProvider.IsDelayLoad is true. In that case it keeps the row,
 * reads only the ID, and leaves the rest to Init on the first read of any other property.
 */
using System;
namespace Garrevex
{
    public class Tab_SYHXianYuShengHuiBase : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Column 1 stored as raw text without parsing or trimming.
        /// </summary>
        private string m_ActivityName;
        private int m_StartWordLevelMd;
        private int m_StartIndexMD;
        private int m_StartId;
        private int m_EndId;
        private int m_DicId;
        /// <summary>
        /// Column 7 stored as raw text without parsing or trimming; only ActivityName and this
        /// field skip Int32.Parse.
        /// </summary>
        private string m_TimeInfo;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// ID is filled by both Load paths, so it skips the Init check.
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

        public int StartWordLevelMd
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StartWordLevelMd;
            }
            set { m_StartWordLevelMd = value; }
        }

        public int StartIndexMD
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StartIndexMD;
            }
            set { m_StartIndexMD = value; }
        }

        public int StartId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StartId;
            }
            set { m_StartId = value; }
        }

        public int EndId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EndId;
            }
            set { m_EndId = value; }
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

        public string TimeInfo
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TimeInfo;
            }
            set { m_TimeInfo = value; }
        }

        /// <summary>
        /// Requires at least 8 columns; an empty or non-numeric cell in column 0 or columns 2 to 6
        /// makes Int32.Parse throw FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads the text before the first tab; with no tab, Substring throws
                // ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] temp = dataRow.Split('\t');
            m_ID = Int32.Parse(temp[0]);
            m_ActivityName = temp[1];
            m_StartWordLevelMd = Int32.Parse(temp[2]);
            m_StartIndexMD = Int32.Parse(temp[3]);
            m_StartId = Int32.Parse(temp[4]);
            m_EndId = Int32.Parse(temp[5]);
            m_DicId = Int32.Parse(temp[6]);
            m_TimeInfo = temp[7];
            // Set so getters never call Init, which would otherwise split the empty dataRow and
            // fail on column 1.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Keeps the same column order as Load, starting at column 1 because the ID is already
        /// known.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_ActivityName = temp[1];
            m_StartWordLevelMd = Int32.Parse(temp[2]);
            m_StartIndexMD = Int32.Parse(temp[3]);
            m_StartId = Int32.Parse(temp[4]);
            m_EndId = Int32.Parse(temp[5]);
            m_DicId = Int32.Parse(temp[6]);
            m_TimeInfo = temp[7];
            mIsInit = true;
            // The stored row is released after parsing; the flag prevents a second Init.
            dataRow = String.Empty;
        }
    }
}
