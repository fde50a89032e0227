/*
 * Represents one thirteen-column tab-separated row as typed fields: three integers, four id-value
 * pairs and a boolean flag. Load parses all columns when DataProvider.IsDelayLoad is off. When it
 * is on, Load stores the row and reads only ID, and the first getter call on any other property
 * runs Init to parse columns 1 to 12, set mIsInit and clear the row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public partial class Tab_MaiDianPart : IDataUnit
    {
        private int m_ID;

        private int m_StateLevel;

        private int m_PayItemID;

        private int m_PayItem;

        /// <summary>
        /// Filled from alternating columns 4 to 11, so each list holds four entries and
        /// AttributeIDList[i] pairs with AttributeValueList[i].
        /// </summary>
        private List<int> m_AttributeIDList = new List<int>();

        private List<int> m_AttributeValueList = new List<int>();

        private bool m_IsLevelHundred;

        private bool mIsInit;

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

        public int StateLevel
        {
            get
            {
                // In delayed mode the first access parses the whole stored row once, and later
                // accesses return the stored fields.
                if (false == mIsInit)
                    Init();

                return m_StateLevel;
            }
            set
            {
                m_StateLevel = value;
            }
        }

        public int PayItemID
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_PayItemID;
            }
            set
            {
                m_PayItemID = value;
            }
        }

        public int PayItem
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_PayItem;
            }
            set
            {
                m_PayItem = value;
            }
        }

        public List<int> AttributeIDList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttributeIDList;
            }
            set
            {
                m_AttributeIDList = value;
            }
        }

        public List<int> AttributeValueList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttributeValueList;
            }
            set
            {
                m_AttributeValueList = value;
            }
        }

        public bool IsLevelHundred
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_IsLevelHundred;
            }
            set
            {
                m_IsLevelHundred = value;
            }
        }
    }

    public partial class Tab_MaiDianPart : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Stores the row and parses only the leading ID; if the row has no tab, Substring
                // gets length -1 and throws.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_ID = int.Parse(dataRowId);

                return;
            }

            string[] parts = dataRow.Split('\t');

            m_ID = int.Parse(parts[0]);

            m_StateLevel = int.Parse(parts[1]);

            m_PayItemID = int.Parse(parts[2]);

            m_PayItem = int.Parse(parts[3]);

            m_AttributeIDList.Add(int.Parse(parts[4]));

            m_AttributeValueList.Add(int.Parse(parts[5]));

            m_AttributeIDList.Add(int.Parse(parts[6]));

            m_AttributeValueList.Add(int.Parse(parts[7]));

            m_AttributeIDList.Add(int.Parse(parts[8]));

            m_AttributeValueList.Add(int.Parse(parts[9]));

            m_AttributeIDList.Add(int.Parse(parts[10]));

            m_AttributeValueList.Add(int.Parse(parts[11]));

            // Case-insensitive match on the text TRUE: cells true or True give true, while 1, yes
            // or an empty cell give false rather than an exception.
            m_IsLevelHundred = (parts[12].ToUpper().Equals("TRUE")) ? true : false;

            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        public int GetId()
        {
            return ID;
        }
    }
    public partial class Tab_MaiDianPart : IDataUnit
    {
        /// <summary>
        /// Row text for delayed parsing, emptied by Init.
        /// </summary>
        private string dataRow = string.Empty;

        private void Init()
        {
            // Skips column 0 because Load already parsed ID; the positions have to stay the same
            // as in Load.
            string[] parts = dataRow.Split('\t');



            m_StateLevel = int.Parse(parts[1]);

            m_PayItemID = int.Parse(parts[2]);

            m_PayItem = int.Parse(parts[3]);

            m_AttributeIDList.Add(int.Parse(parts[4]));

            m_AttributeValueList.Add(int.Parse(parts[5]));

            m_AttributeIDList.Add(int.Parse(parts[6]));

            m_AttributeValueList.Add(int.Parse(parts[7]));

            m_AttributeIDList.Add(int.Parse(parts[8]));

            m_AttributeValueList.Add(int.Parse(parts[9]));

            m_AttributeIDList.Add(int.Parse(parts[10]));

            m_AttributeValueList.Add(int.Parse(parts[11]));

            // Same boolean rule as the eager path: only text equal to TRUE after ToUpper counts as
            // true.
            m_IsLevelHundred = (parts[12].ToUpper().Equals("TRUE")) ? true : false;

            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
