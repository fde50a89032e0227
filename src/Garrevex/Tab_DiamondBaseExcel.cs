/*
 * Turns a fourteen-column tab-separated row into a record. It holds an id, three type/level
 * numbers, three attribute id/value pairs in parallel lists, a string id, a compound number, a
 * money cost and an open flag. Load parses the whole row at once or, in delay-load mode, parses
 * only the id and stores the row, so Init can fill the other fields the first time any getter
 * except Id is read. The provider subclass adds no members to DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondBase : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_Id;
        private int m_SetType;
        private int m_MountType;
        private int m_DiamondLevel;
        /// <summary>
        /// Takes the ids from columns 4, 6 and 8; the value list takes columns 5, 7 and 9, keeping
        /// each id and its value at matching indexes.
        /// </summary>
        private List<int> m_AttributeIDList = new List<int>();
        private List<int> m_AttributeValueList = new List<int>();
        /// <summary>
        /// Parsed with int.Parse like the other integer columns, so a non-numeric cell throws
        /// FormatException.
        /// </summary>
        private int m_StrID;
        private int m_Compound;
        private int m_MoneyConsume;
        /// <summary>
        /// Set from column 13 by a case-insensitive comparison with TRUE; any other text, including
        /// an empty cell, gives false.
        /// </summary>
        private bool m_IsOpen;

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        public int SetType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SetType;
            }
            set
            {
                m_SetType = value;
            }
        }

        public int MountType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MountType;
            }
            set
            {
                m_MountType = value;
            }
        }

        public int DiamondLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondLevel;
            }
            set
            {
                m_DiamondLevel = value;
            }
        }

        public List<int> AttributeIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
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
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttributeValueList;
            }
            set
            {
                m_AttributeValueList = value;
            }
        }

        public int StrID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrID;
            }
            set
            {
                m_StrID = value;
            }
        }

        public int Compound
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Compound;
            }
            set
            {
                m_Compound = value;
            }
        }

        public int MoneyConsume
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyConsume;
            }
            set
            {
                m_MoneyConsume = value;
            }
        }

        /// <summary>
        /// Reading this triggers the full parse of a delayed row, just as any other getter does, so
        /// checking IsOpen alone still parses all fourteen columns.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsOpen;
            }
            set
            {
                m_IsOpen = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading id is parsed here, so a malformed later column goes unnoticed
                // until the first getter call runs Init and throws there, not during Load.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_SetType = int.Parse(split[1]);
            m_MountType = int.Parse(split[2]);
            m_DiamondLevel = int.Parse(split[3]);
            m_AttributeIDList.Add(int.Parse(split[4]));
            m_AttributeValueList.Add(int.Parse(split[5]));
            m_AttributeIDList.Add(int.Parse(split[6]));
            m_AttributeValueList.Add(int.Parse(split[7]));
            m_AttributeIDList.Add(int.Parse(split[8]));
            m_AttributeValueList.Add(int.Parse(split[9]));
            // After the three pairs the layout returns to single columns, 10 to 13; changing the
            // number of pairs would move all of these indexes.
            m_StrID = int.Parse(split[10]);
            m_Compound = int.Parse(split[11]);
            m_MoneyConsume = int.Parse(split[12]);
            m_IsOpen = split[13].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Uses the same column mapping as Load from index 1 onward, so the two must be changed
        /// together; mIsInit is set only after the last column parses.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_SetType = int.Parse(split[1]);
            m_MountType = int.Parse(split[2]);
            m_DiamondLevel = int.Parse(split[3]);
            m_AttributeIDList.Add(int.Parse(split[4]));
            m_AttributeValueList.Add(int.Parse(split[5]));
            m_AttributeIDList.Add(int.Parse(split[6]));
            m_AttributeValueList.Add(int.Parse(split[7]));
            m_AttributeIDList.Add(int.Parse(split[8]));
            m_AttributeValueList.Add(int.Parse(split[9]));
            m_StrID = int.Parse(split[10]);
            m_Compound = int.Parse(split[11]);
            m_MoneyConsume = int.Parse(split[12]);
            m_IsOpen = split[13].ToUpper().Equals("TRUE") ? true : false;
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DiamondBaseProvider : DataInstance<Tab_DiamondBase>
    {
    }
}
