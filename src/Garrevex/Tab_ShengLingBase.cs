/*
 * Holds one row of sixteen tab-separated columns: Id, Name, Icon, UnlockLevel, ItemId, ItemCount
 * and ten values gathered into SpecialLevelList. Load parses everything at once. Under
 * DataProvider.IsDelayLoad, Load stores the raw row and parses only Id. The first read of any
 * other getter then runs Init, which parses columns 1 to 15, sets mIsInit and clears the row, so
 * later reads just return fields.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ShengLingBase : IDataUnit
    {
        /// <summary>
        /// Holds the unparsed row only between a delay-load Load and the first lazy read.
        /// </summary>
        private string dataRow = string.Empty;
        
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private string m_Name;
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
            // Setting leaves mIsInit false, so under delay-load the next lazy read runs Init and
            // overwrites this value with column 1.
            set { m_Name = value; }
        }
        
        private string m_Icon;
        public string Icon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { m_Icon = value; }
        }
        
        private int m_UnlockLevel;
        public int UnlockLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockLevel;
            }
            set { m_UnlockLevel = value; }
        }
        
        private int m_ItemId;
        public int ItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set { m_ItemId = value; }
        }
        
        private int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set { m_ItemCount = value; }
        }
        
        /// <summary>
        /// Holds ten entries once parsed, in column order: SpecialLevelList[k] comes from column 6
        /// + k, so index 3 is column 9 and index 9 is column 15.
        /// </summary>
        private List<int> m_SpecialLevelList = new List<int>();
        public List<int> SpecialLevelList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpecialLevelList;
            }
            set { m_SpecialLevelList = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the key alone from the text before the first tab. If the row has no tab,
                // Substring gets length -1 and throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_Name = strs[1];
            m_Icon = strs[2];
            m_UnlockLevel = int.Parse(strs[3]);
            m_ItemId = int.Parse(strs[4]);
            m_ItemCount = int.Parse(strs[5]);
            // Appends rather than replaces, so a second Load on the same object leaves twenty
            // entries.
            m_SpecialLevelList.Add(int.Parse(strs[6]));
            m_SpecialLevelList.Add(int.Parse(strs[7]));
            m_SpecialLevelList.Add(int.Parse(strs[8]));
            m_SpecialLevelList.Add(int.Parse(strs[9]));
            m_SpecialLevelList.Add(int.Parse(strs[10]));
            m_SpecialLevelList.Add(int.Parse(strs[11]));
            m_SpecialLevelList.Add(int.Parse(strs[12]));
            m_SpecialLevelList.Add(int.Parse(strs[13]));
            m_SpecialLevelList.Add(int.Parse(strs[14]));
            m_SpecialLevelList.Add(int.Parse(strs[15]));
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Repeats Load's parsing of columns 1 to 15 for the delayed path. A bad number, or a row
        /// shorter than sixteen columns, throws here at the first getter read rather than during
        /// Load.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_Name = strs[1];
            m_Icon = strs[2];
            m_UnlockLevel = int.Parse(strs[3]);
            m_ItemId = int.Parse(strs[4]);
            m_ItemCount = int.Parse(strs[5]);
            m_SpecialLevelList.Add(int.Parse(strs[6]));
            m_SpecialLevelList.Add(int.Parse(strs[7]));
            m_SpecialLevelList.Add(int.Parse(strs[8]));
            m_SpecialLevelList.Add(int.Parse(strs[9]));
            m_SpecialLevelList.Add(int.Parse(strs[10]));
            m_SpecialLevelList.Add(int.Parse(strs[11]));
            m_SpecialLevelList.Add(int.Parse(strs[12]));
            m_SpecialLevelList.Add(int.Parse(strs[13]));
            m_SpecialLevelList.Add(int.Parse(strs[14]));
            m_SpecialLevelList.Add(int.Parse(strs[15]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
