/*
 * Turns a six-column tab-separated row into a named entry with Type, UnLockType and a two-element
 * UnLockParamList taken from columns 4 and 5. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set. In that case it stores the row and parses only the ID, leaving
 * Init to parse the rest on the first non-ID property read.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_QuickChangeEquip : IDataUnit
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

        public int Type
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public int UnLockType
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_UnLockType;
            }
            set
            {
                m_UnLockType = value;
            }
        }

        /// <summary>
        /// Index 0 is column 4 and index 1 is column 5; the setter replaces the list object itself.
        /// </summary>
        public List<int> UnLockParamList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_UnLockParamList;
            }
            set
            {
                m_UnLockParamList = value;
            }
        }

        /// <summary>
        /// Rows with fewer than six columns throw IndexOutOfRangeException in the eager branch.
        /// Name is copied as text, while columns 2 to 5 must be integers.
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
                m_Type = int.Parse(columns[2]);
                m_UnLockType = int.Parse(columns[3]);
                m_UnLockParamList.Add(int.Parse(columns[4]));
                m_UnLockParamList.Add(int.Parse(columns[5]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Leaves m_ID as Load parsed it and clears dataRow once done. A second run would split an
        /// empty string and fail at columns[1], which mIsInit prevents.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_Name = columns[1];
            m_Type = int.Parse(columns[2]);
            m_UnLockType = int.Parse(columns[3]);
            m_UnLockParamList.Add(int.Parse(columns[4]));
            m_UnLockParamList.Add(int.Parse(columns[5]));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private string m_Name;
        private int m_Type;
        private int m_UnLockType;
        private List<int> m_UnLockParamList = new List<int>();

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_QuickChangeEquipProvider : DataInstance<Tab_QuickChangeEquip>
    {
    }
}
