/*
 * Holds one row with an id, two integer settings named FreeOrFixed and DefaultFOV, and two path
 * strings. Load parses all five tab-separated columns, or, when DataProvider.IsDelayLoad is true,
 * keeps the row and parses only the id; the first read of any other property then runs Init.
 */
using System;

namespace Garrevex
{
    public class Tab_DestinyObjParams : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// Stored as the integer from column 1; this class attaches no meaning to particular
        /// values.
        /// </summary>
        private int m_FreeOrFixed;
        private int m_DefaultFOV;
        private string m_Path;
        private string m_ModelPath;
        private bool mIsInit = false;
        private string dataRow = string.Empty;

        /// <summary>
        /// Parsed by both Load paths, so reading Id never triggers Init.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }
        public int FreeOrFixed
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FreeOrFixed;
            }
            set
            {
                m_FreeOrFixed = value;
            }
        }
        public int DefaultFOV
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DefaultFOV;
            }
            set
            {
                m_DefaultFOV = value;
            }
        }
        public string Path
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Path;
            }
            set
            {
                m_Path = value;
            }
        }
        public string ModelPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ModelPath;
            }
            set
            {
                m_ModelPath = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here; a row with no tab makes
                // Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path needs at least five columns. The two path columns are copied as they
            // are, so an empty column becomes an empty string.
            string[] fieldsData = dataRow.Split('\t');

            m_Id = int.Parse(fieldsData[0]);
            m_FreeOrFixed = int.Parse(fieldsData[1]);
            m_DefaultFOV = int.Parse(fieldsData[2]);
            m_Path = fieldsData[3];
            m_ModelPath = fieldsData[4];
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_FreeOrFixed = int.Parse(fieldsData[1]);
            m_DefaultFOV = int.Parse(fieldsData[2]);
            m_Path = fieldsData[3];
            m_ModelPath = fieldsData[4];
            mIsInit = true;
            // Clears the raw row after the four lazy fields have been set.
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinyObjParamsProvider : DataInstance<Tab_DestinyObjParams>
    {
    }
}
