/*
 * Holds an ID and a Name from the first two tab-separated columns. Load parses both at once, or,
 * with DataProvider.IsDelayLoad set, keeps the row, parses only the ID and lets the first Name
 * read run Init to copy column 1.
 */
namespace Garrevex
{
    public class Tab_RealmPracticeBase : IDataUnit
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

        /// <summary>
        /// A row holding only an ID and no tab fails in both branches: Substring throws in delayed
        /// mode, and columns[1] is out of range in eager mode.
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
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_Name = columns[1];
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_RealmPracticeBaseProvider : DataInstance<Tab_RealmPracticeBase>
    {
    }
}
