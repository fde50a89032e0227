/*
 * Maps a four-column tab-separated row (ID, DoubleCount, DescStr, TuiJian) to properties, using
 * eager or delayed parsing. With DataProvider.IsDelayLoad set, Load keeps the text and parses only
 * the ID, and the first read of another property runs Init to parse the rest.
 */
namespace Garrevex
{
    public class Tab_QianKunDuoBaoGetIntegral : IDataUnit
    {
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

        public int DoubleCount
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DoubleCount;
            }
            set
            {
                m_DoubleCount = value;
            }
        }

        public string DescStr
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_DescStr;
            }
            set
            {
                m_DescStr = value;
            }
        }

        public int TuiJian
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_TuiJian;
            }
            set
            {
                m_TuiJian = value;
            }
        }

        /// <summary>
        /// The row needs at least four columns. DescStr is taken as raw text, so it may be empty
        /// without error, while the two numeric columns must parse as integers.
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
                m_DoubleCount = int.Parse(columns[1]);
                m_DescStr = columns[2];
                m_TuiJian = int.Parse(columns[3]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Skips column 0 because Load already set m_ID, then empties dataRow so the text is not
        /// kept after parsing.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_DoubleCount = int.Parse(columns[1]);
            m_DescStr = columns[2];
            m_TuiJian = int.Parse(columns[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_DoubleCount;
        private string m_DescStr;
        private int m_TuiJian;

        /// <summary>
        /// The only guard against Init running a second time on the emptied row.
        /// </summary>
        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_QianKunDuoBaoGetIntegralProvider : DataInstance<Tab_QianKunDuoBaoGetIntegral>
    {
    }
}
