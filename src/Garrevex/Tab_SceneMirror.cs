/*
 * Holds one row keyed by SceneID with two int lists, DayGapList and MirrorCountList, each filled
 * from alternating columns. Load parses them at once. Under DataProvider.IsDelayLoad, Load keeps
 * the row and parses only SceneID, and the list getters call Init on first read.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SceneMirror : IDataUnit
    {
        private string dataRow = string.Empty;
        
        private int m_SceneID;
        public int SceneID
        {
            get { return m_SceneID; }
            set { m_SceneID = value; }
        }
        
        private List<int> m_DayGapList = new List<int>();
        public List<int> DayGapList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DayGapList;
            }
            set { m_DayGapList = value; }
        }
        
        private List<int> m_MirrorCountList = new List<int>();
        public List<int> MirrorCountList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MirrorCountList;
            }
            set { m_MirrorCountList = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_SceneID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_SceneID = int.Parse(strs[0]);
            // Columns alternate between the lists: row "5\t1\t10\t3\t20\t7\t30" gives DayGapList
            // [1,3,7] and MirrorCountList [10,20,30]. Entries with the same index pair up.
            m_DayGapList.Add(int.Parse(strs[1]));
            m_MirrorCountList.Add(int.Parse(strs[2]));
            m_DayGapList.Add(int.Parse(strs[3]));
            m_MirrorCountList.Add(int.Parse(strs[4]));
            m_DayGapList.Add(int.Parse(strs[5]));
            m_MirrorCountList.Add(int.Parse(strs[6]));
            
            mIsInit = true;
        }

        public int GetId()
        {
            return SceneID;
        }
        
        private void Init()
        {
            // Appends to whatever lists the fields hold at that moment, including any assigned
            // through the setters. mIsInit limits this to one run.
            string[] strs = dataRow.Split('\t');
            m_DayGapList.Add(int.Parse(strs[1]));
            m_MirrorCountList.Add(int.Parse(strs[2]));
            m_DayGapList.Add(int.Parse(strs[3]));
            m_MirrorCountList.Add(int.Parse(strs[4]));
            m_DayGapList.Add(int.Parse(strs[5]));
            m_MirrorCountList.Add(int.Parse(strs[6]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
