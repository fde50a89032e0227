/*
 * Describes one row of a ranking configuration read from a fourteen-column tab-separated line: a
 * name, ten integer settings and two boolean flags. Load fills every field immediately, or, when
 * DataProvider.IsDelayLoad is set, keeps the row and parses only the ID. In the delayed case the
 * first read of any other property calls Init to parse columns 1 to 13. The boolean columns are
 * read as text and compared with "TRUE" after upper-casing.
 */
namespace Garrevex
{
    public class Tab_RankBase : IDataUnit
    {
        /// <summary>
        /// Readable without triggering Init, since both Load branches parse column 0.
        /// </summary>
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

        /// <summary>
        /// Like every other getter in this class, it parses the stored row on first read in delayed
        /// mode. A setter call made before that read is overwritten by Init.
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public int LogicType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_LogicType;
            }
            set
            {
                m_LogicType = value;
            }
        }

        public int GroupCount
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_GroupCount;
            }
            set
            {
                m_GroupCount = value;
            }
        }

        public int RefreshType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RefreshType;
            }
            set
            {
                m_RefreshType = value;
            }
        }

        public int RefreshTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RefreshTime;
            }
            set
            {
                m_RefreshTime = value;
            }
        }

        public int BounsTarget
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BounsTarget;
            }
            set
            {
                m_BounsTarget = value;
            }
        }

        public int BounsType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BounsType;
            }
            set
            {
                m_BounsType = value;
            }
        }

        public int BounsTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BounsTime;
            }
            set
            {
                m_BounsTime = value;
            }
        }

        public int BounsMailID
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BounsMailID;
            }
            set
            {
                m_BounsMailID = value;
            }
        }

        public int ShowNum
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ShowNum;
            }
            set
            {
                m_ShowNum = value;
            }
        }

        public int ShowType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ShowType;
            }
            set
            {
                m_ShowType = value;
            }
        }

        /// <summary>
        /// True only when column 12 upper-cases to TRUE, so "true" and "True" give true, while "1",
        /// "yes" or an empty field give false.
        /// </summary>
        public bool IsSaveDB
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IsSaveDB;
            }
            set
            {
                m_IsSaveDB = value;
            }
        }

        public bool IsOutCopySceneRank
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IsOutCopySceneRank;
            }
            set
            {
                m_IsOutCopySceneRank = value;
            }
        }

        /// <summary>
        /// The eager branch needs at least 14 columns (0-13). A short row throws
        /// IndexOutOfRangeException and a blank or non-numeric integer column throws
        /// FormatException, while Name and the two flags accept any text.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_Name = columns[1];
                m_LogicType = int.Parse(columns[2]);
                m_GroupCount = int.Parse(columns[3]);
                m_RefreshType = int.Parse(columns[4]);
                m_RefreshTime = int.Parse(columns[5]);
                m_BounsTarget = int.Parse(columns[6]);
                m_BounsType = int.Parse(columns[7]);
                m_BounsTime = int.Parse(columns[8]);
                m_BounsMailID = int.Parse(columns[9]);
                m_ShowNum = int.Parse(columns[10]);
                m_ShowType = int.Parse(columns[11]);
                // The ternary just passes through the result of Equals. A trailing space or
                // carriage return left in the field makes the comparison fail, so the flag becomes
                // false.
                m_IsSaveDB = (columns[12].ToUpper().Equals("TRUE")) ? true : false;
                m_IsOutCopySceneRank = (columns[13].ToUpper().Equals("TRUE")) ? true : false;
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Uses the same column mapping as the eager branch without column 0. The row text is
        /// dropped afterwards, so Init cannot be rerun and the flags keep whatever it parsed.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_Name = columns[1];
            m_LogicType = int.Parse(columns[2]);
            m_GroupCount = int.Parse(columns[3]);
            m_RefreshType = int.Parse(columns[4]);
            m_RefreshTime = int.Parse(columns[5]);
            m_BounsTarget = int.Parse(columns[6]);
            m_BounsType = int.Parse(columns[7]);
            m_BounsTime = int.Parse(columns[8]);
            m_BounsMailID = int.Parse(columns[9]);
            m_ShowNum = int.Parse(columns[10]);
            m_ShowType = int.Parse(columns[11]);
            m_IsSaveDB = (columns[12].ToUpper().Equals("TRUE")) ? true : false;
            m_IsOutCopySceneRank = (columns[13].ToUpper().Equals("TRUE")) ? true : false;
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;
        private int m_LogicType;
        private int m_GroupCount;
        private int m_RefreshType;
        private int m_RefreshTime;
        private int m_BounsTarget;
        private int m_BounsType;
        private int m_BounsTime;
        private int m_BounsMailID;
        private int m_ShowNum;
        private int m_ShowType;
        private bool m_IsSaveDB;
        private bool m_IsOutCopySceneRank;

        /// <summary>
        /// Set by either full parse and read by every getter except ID.
        /// </summary>
        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_RankBaseProvider : DataInstance<Tab_RankBase>
    {
    }
}
