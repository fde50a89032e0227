/*
 * Parses a three-column tab-separated row into ID, ScoreLimit and DicId. The last two are parsed
 * eagerly by Load or, when DataProvider.IsDelayLoad is true, through Init on the first read of
 * either property.
 */
using System;
namespace Garrevex
{
    public class Tab_SYHXianYuQmlh : IDataUnit
    {
        private int m_ID;
        private int m_ScoreLimit;
        private int m_DicId;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int ScoreLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ScoreLimit;
            }
            set { m_ScoreLimit = value; }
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

        /// <summary>
        /// Needs at least three columns, and in delayed mode the row must contain a tab or
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] temp = dataRow.Split('\t');
            m_ID = Int32.Parse(temp[0]);
            m_ScoreLimit = Int32.Parse(temp[1]);
            m_DicId = Int32.Parse(temp[2]);
            // Stops the getters from calling Init on the empty dataRow this path leaves behind.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Starts at column 1 because the ID was already read by Load.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_ScoreLimit = Int32.Parse(temp[1]);
            m_DicId = Int32.Parse(temp[2]);
            mIsInit = true;
            dataRow = String.Empty;
        }
    }
}
