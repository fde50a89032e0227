/*
 * Turns one tab-separated row of the cooldown table into Id, CDTime and CDGroupId, read from
 * columns 0, 1 and 2. When DataProvider.IsDelayLoad is set, Load keeps the text and parses only
 * Id. The first read of CDTime or CDGroupId then calls Init to parse the other two.
 */
using UnityEngine;
using System;

namespace Garrevex
{
    public class Tab_CoolDownTime : IDataUnit
    {
        private int m_Id;
        private int m_CDTime;
        private int m_CDGroupId;
        
        private string dataRow = string.Empty;
        private bool mIsInit = false;
        
        public int Id {
            get{ return m_Id; }
            set { m_Id = value; }
        }        
        public int CDTime {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CDTime;
            }
            set { m_CDTime = value; }
        }        
        public int CDGroupId {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CDGroupId;
            }
            set { m_CDGroupId = value; }
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "7\t30\t2" gives Id 7; a row with no tab
                // throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }
            
            string[] strLists = dataRow.Split('\t');
            m_Id = int.Parse(strLists[0]);
            m_CDTime = int.Parse(strLists[1]);
            m_CDGroupId = int.Parse(strLists[2]);
            mIsInit = true;
        }        
        
        public int GetId() { return Id; }
        
        private void Init()
        {
            // Parses columns 1 and 2 only; Id was parsed by Load.
            string[] strLists = dataRow.Split('\t');
            m_CDTime = int.Parse(strLists[1]);
            m_CDGroupId = int.Parse(strLists[2]);
            mIsInit = true;
            // Cleared after mIsInit is set, since the text is no longer needed.
            dataRow = string.Empty;
        }
    }

    public class Tab_CoolDownTimeProvider : DataInstance<Tab_CoolDownTime>
    {
    }
}
