/*
 * Holds one row with an ID, a name, a tips text, an initial quality and four card IDs. Load parses
 * the ID immediately. The rest comes from columns 1 to 7, either in the same call or, when
 * DataProvider.IsDelayLoad is set, on the first non-ID getter call through Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiBanBase : IDataUnit
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Name;

        public string Name
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set { m_Name = value; }
        }

        private string m_Tips;

        public string Tips
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Tips;
            }
            set { m_Tips = value; }
        }

        private int m_InitQuality;

        public int InitQuality
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_InitQuality;
            }
            set { m_InitQuality = value; }
        }

        /// <summary>
        /// Filled from columns 4 to 7 in order, so CardIDList[0] is info[4] and CardIDList[3] is
        /// info[7]. Each parse appends exactly four entries.
        /// </summary>
        private List<int> m_CardIDList = new List<int>();

        public List<int> CardIDList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardIDList;
            }
            set { m_CardIDList = value; }
        }

        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Substring(0, IndexOf('\t')) isolates the first column, so "305\tName\t..." gives
                // 305.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_ID = int.Parse(info[0]);
                m_Name = info[1];
                // Name and Tips are copied as raw text, so only the numeric columns 3 to 7 can
                // make this branch throw FormatException.
                m_Tips = info[2];
                m_InitQuality = int.Parse(info[3]);
                m_CardIDList.Add(int.Parse(info[4]));
                m_CardIDList.Add(int.Parse(info[5]));
                m_CardIDList.Add(int.Parse(info[6]));
                m_CardIDList.Add(int.Parse(info[7]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] info = dataRow.Split('\t');
            m_Name = info[1];
            m_Tips = info[2];
            m_InitQuality = int.Parse(info[3]);
            m_CardIDList.Add(int.Parse(info[4]));
            m_CardIDList.Add(int.Parse(info[5]));
            m_CardIDList.Add(int.Parse(info[6]));
            m_CardIDList.Add(int.Parse(info[7]));
            mIsInit = true;
            // Emptying the row after parsing means a rerun of Init would find no columns; mIsInit,
            // set just before, keeps the getters from trying.
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_JiBanBaseProvider : DataInstance<Tab_JiBanBase>
    {
    } 
}
