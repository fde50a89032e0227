/*
 * Parses one tab-separated row of four columns into an ID, a class number and two strings. The
 * parsing happens all at once in Load, or, when DataProvider.IsDelayLoad is true, in Init on the
 * first read of any property other than ID.
 */
namespace Garrevex
{
    public class Tab_EmotionBase : IDataUnit
    {
        private int m_ID;
        private int m_Class;
        private string m_SpriteName;
        private string m_Name;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int Class
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Class;
            }
            set { m_Class = value; }
        }

        public string SpriteName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpriteName;
            }
            set { m_SpriteName = value; }
        }

        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set { m_Name = value; }
        }

        public void Load(string dataRow)
        {
            if (!DataProvider.IsDelayLoad)
            {
                var strArrays = dataRow.Split('\t');
                m_ID = int.Parse(strArrays[0]);
                Class = int.Parse(strArrays[1]);
                // Strings are stored exactly as split; int.Parse accepts whitespace around the
                // numeric columns, but any whitespace around these columns stays in SpriteName and
                // Name.
                SpriteName = strArrays[2];
                Name = strArrays[3];
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            // ID is parsed from the text before the first tab, so GetId works before Init has run.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            var strArrays = dataRow.Split('\t');
            Class = int.Parse(strArrays[1]);
            SpriteName = strArrays[2];
            Name = strArrays[3];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
