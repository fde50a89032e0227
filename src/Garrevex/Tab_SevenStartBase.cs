/*
 * Holds one row of eight tab-separated columns: Id, Name, NameSprite, three single-entry int lists
 * and two int battle power values. Load parses all of it at once. Under DataProvider.IsDelayLoad,
 * Load keeps the raw row and parses only Id. In that case each getter other than Id calls Init on
 * first read, which parses columns 1 to 7, sets mIsInit and empties the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SevenStartBase : IDataUnit
    {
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
            set { m_Name = value; }
        }
        
        private string m_NameSprite;
        public string NameSprite
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NameSprite;
            }
            set { m_NameSprite = value; }
        }
        
        /// <summary>
        /// Although it is a list, it receives one value, column 3. PassiveValueBaseList and
        /// PassiveValueAddList likewise get one value each, from columns 4 and 5.
        /// </summary>
        private List<int> m_PassiveSkillList = new List<int>();
        public List<int> PassiveSkillList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillList;
            }
            // The setter swaps the list but leaves mIsInit false, so under delay-load Init later
            // appends column 3 into the list assigned here.
            set { m_PassiveSkillList = value; }
        }
        
        private List<int> m_PassiveValueBaseList = new List<int>();
        public List<int> PassiveValueBaseList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveValueBaseList;
            }
            set { m_PassiveValueBaseList = value; }
        }
        
        private List<int> m_PassiveValueAddList = new List<int>();
        public List<int> PassiveValueAddList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveValueAddList;
            }
            set { m_PassiveValueAddList = value; }
        }
        
        private int m_ActivateBattlePower;
        public int ActivateBattlePower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivateBattlePower;
            }
            set { m_ActivateBattlePower = value; }
        }
        
        private int m_LevelBattlePower;
        public int LevelBattlePower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelBattlePower;
            }
            set { m_LevelBattlePower = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the key is parsed here; row "7\tName\tSprite\t..." yields Id 7 and leaves
                // the rest in dataRow.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_Name = strs[1];
            m_NameSprite = strs[2];
            // Each list gets one Add per Load, so calling Load again on the same object grows the
            // lists rather than replacing them.
            m_PassiveSkillList.Add(int.Parse(strs[3]));
            m_PassiveValueBaseList.Add(int.Parse(strs[4]));
            m_PassiveValueAddList.Add(int.Parse(strs[5]));
            m_ActivateBattlePower = int.Parse(strs[6]);
            m_LevelBattlePower = int.Parse(strs[7]);
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Mirrors the non-key part of Load. It relies on running once, which mIsInit ensures,
        /// because a second run would append duplicate list entries. Fewer than eight columns
        /// throws IndexOutOfRangeException at the first getter call.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_Name = strs[1];
            m_NameSprite = strs[2];
            m_PassiveSkillList.Add(int.Parse(strs[3]));
            m_PassiveValueBaseList.Add(int.Parse(strs[4]));
            m_PassiveValueAddList.Add(int.Parse(strs[5]));
            m_ActivateBattlePower = int.Parse(strs[6]);
            m_LevelBattlePower = int.Parse(strs[7]);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
