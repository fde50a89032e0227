/*
 * Maps an ID to a sound id from a tab-separated row. Load parses the second column at once or,
 * under DataProvider.IsDelayLoad, leaves it to Init on the first read of SoundID.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class Tab_NPCSounds : IDataUnit
    {
        /// <summary>
        /// Named ID in this table. GetId returns it through this property, which never calls Init.
        /// </summary>
        public int ID
        {
            get { return m_ID;}
            set{ m_ID = value;}
        }

        public int SoundID
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_SoundID;
            }
            set{ m_SoundID = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_ID = Int32.Parse(item[0]);
            // For the row "7\t42", ID is 7 and SoundID is 42. Any columns after the second are
            // ignored.
            this.m_SoundID = Int32.Parse(item[1]);
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_ID;
        private int m_SoundID;
        
        private bool mIsInit = false;
        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_SoundID = Int32.Parse(item[1]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
