/*
 * Represents one row of an item step-up table: an ID, a name, and a list of fifteen compound IDs
 * taken from columns 2 to 16. Load always parses the ID. Under DataProvider.IsDelayLoad the row is
 * stored, and Init fills the name and list on the first getter call; otherwise Load parses both at
 * once. mIsInit makes sure the list is filled only once per parse path, and the provider subclass
 * ties the type to DataInstance.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ItemStepUpBase : IDataUnit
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

        /// <summary>
        /// The getter returns this live list, so callers who add or remove entries change the
        /// record itself. A list assigned through the setter before the first read in delayed mode
        /// still receives Init's fifteen entries.
        /// </summary>
        private List<int> m_CompoundIDList = new List<int>();

        public List<int> CompoundIDList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompoundIDList;
            }
            set { m_CompoundIDList = value; }
        }

        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_ID = int.Parse(info[0]);
                m_Name = info[1];
                // Column order maps straight to list index: CompoundIDList[i] comes from info[i +
                // 2], so index 14 is column 16. A second eager Load on the same instance appends
                // again and leaves 30 entries.
                m_CompoundIDList.Add(int.Parse(info[2]));
                m_CompoundIDList.Add(int.Parse(info[3]));
                m_CompoundIDList.Add(int.Parse(info[4]));
                m_CompoundIDList.Add(int.Parse(info[5]));
                m_CompoundIDList.Add(int.Parse(info[6]));
                m_CompoundIDList.Add(int.Parse(info[7]));
                m_CompoundIDList.Add(int.Parse(info[8]));
                m_CompoundIDList.Add(int.Parse(info[9]));
                m_CompoundIDList.Add(int.Parse(info[10]));
                m_CompoundIDList.Add(int.Parse(info[11]));
                m_CompoundIDList.Add(int.Parse(info[12]));
                m_CompoundIDList.Add(int.Parse(info[13]));
                m_CompoundIDList.Add(int.Parse(info[14]));
                m_CompoundIDList.Add(int.Parse(info[15]));
                m_CompoundIDList.Add(int.Parse(info[16]));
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
            m_CompoundIDList.Add(int.Parse(info[2]));
            m_CompoundIDList.Add(int.Parse(info[3]));
            m_CompoundIDList.Add(int.Parse(info[4]));
            m_CompoundIDList.Add(int.Parse(info[5]));
            m_CompoundIDList.Add(int.Parse(info[6]));
            m_CompoundIDList.Add(int.Parse(info[7]));
            m_CompoundIDList.Add(int.Parse(info[8]));
            m_CompoundIDList.Add(int.Parse(info[9]));
            m_CompoundIDList.Add(int.Parse(info[10]));
            m_CompoundIDList.Add(int.Parse(info[11]));
            m_CompoundIDList.Add(int.Parse(info[12]));
            m_CompoundIDList.Add(int.Parse(info[13]));
            m_CompoundIDList.Add(int.Parse(info[14]));
            m_CompoundIDList.Add(int.Parse(info[15]));
            m_CompoundIDList.Add(int.Parse(info[16]));
            mIsInit = true;
            // The stored row is only needed until this point; mIsInit, set just above, stops any
            // later getter from splitting the now-empty string.
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_ItemStepUpBaseProvider : DataInstance<Tab_ItemStepUpBase>
    {
    } 
}
