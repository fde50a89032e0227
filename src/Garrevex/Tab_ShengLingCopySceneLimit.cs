/*
 * Holds one row keyed by Id with an IsActive flag, a BossCount and two unlock conditions split
 * over UnLockTypeList and UnLockParamList. Load parses all seven columns at once. Under
 * DataProvider.IsDelayLoad, Load keeps the row and parses only Id, so the other getters call Init
 * on first read to parse the rest once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ShengLingCopySceneLimit : IDataUnit
    {
        private string dataRow = string.Empty;
        
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private bool m_IsActive;
        public bool IsActive
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsActive;
            }
            set { m_IsActive = value; }
        }
        
        private int m_BossCount;
        public int BossCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BossCount;
            }
            set { m_BossCount = value; }
        }
        
        private List<int> m_UnLockTypeList = new List<int>();
        public List<int> UnLockTypeList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockTypeList;
            }
            set { m_UnLockTypeList = value; }
        }
        
        private List<int> m_UnLockParamList = new List<int>();
        public List<int> UnLockParamList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockParamList;
            }
            set { m_UnLockParamList = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            // Column 1 is true only when its upper-case form equals TRUE, so "true" and "True"
            // give true while "1", "yes" or an empty cell give false. Unlike bool.Parse, odd text
            // yields false instead of an error.
            m_IsActive = (strs[1].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_BossCount = int.Parse(strs[2]);
            // Columns 3 to 6 alternate type and parameter: "...\t2\t40\t5\t1" gives UnLockTypeList
            // [2,5] and UnLockParamList [40,1], paired by index.
            m_UnLockTypeList.Add(int.Parse(strs[3]));
            m_UnLockParamList.Add(int.Parse(strs[4]));
            m_UnLockTypeList.Add(int.Parse(strs[5]));
            m_UnLockParamList.Add(int.Parse(strs[6]));
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Parses columns 1 to 6 for the delayed path. Fewer than seven columns throws on the first
        /// getter read, and mIsInit prevents the lists from being filled twice.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_IsActive = (strs[1].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_BossCount = int.Parse(strs[2]);
            m_UnLockTypeList.Add(int.Parse(strs[3]));
            m_UnLockParamList.Add(int.Parse(strs[4]));
            m_UnLockTypeList.Add(int.Parse(strs[5]));
            m_UnLockParamList.Add(int.Parse(strs[6]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
