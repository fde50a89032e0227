/*
 * Holds one row of twelve tab-separated columns: Id, RoleBaseAttrId, Name, Type, UnLockLevel, six
 * values gathered into ItemList, and DropBox. Load parses them all at once. Under
 * DataProvider.IsDelayLoad, Load keeps the row and parses only Id, leaving each other getter to
 * call Init on its first read. Init parses columns 1 to 11 once, marks mIsInit and discards the
 * stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ShengLingCopyScene : IDataUnit
    {
        private string dataRow = string.Empty;
        
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private int m_RoleBaseAttrId;
        public int RoleBaseAttrId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RoleBaseAttrId;
            }
            set { m_RoleBaseAttrId = value; }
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
        
        private int m_Type;
        public int Type
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set { m_Type = value; }
        }
        
        private int m_UnLockLevel;
        public int UnLockLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockLevel;
            }
            set { m_UnLockLevel = value; }
        }
        
        /// <summary>
        /// Holds six entries once parsed; ItemList[k] comes from column 5 + k, so index 0 is column
        /// 5 and index 5 is column 10.
        /// </summary>
        private List<int> m_ItemList = new List<int>();
        public List<int> ItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemList;
            }
            set { m_ItemList = value; }
        }
        
        private int m_DropBox;
        public int DropBox
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropBox;
            }
            set { m_DropBox = value; }
        }
        
        /// <summary>
        /// False after a delay-load Load until Init runs; eager Load sets it at once.
        /// </summary>
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text up to the first tab is parsed; a row with no tab throws from
                // Substring.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_RoleBaseAttrId = int.Parse(strs[1]);
            // Name is column 2, not column 1, because RoleBaseAttrId comes first.
            m_Name = strs[2];
            m_Type = int.Parse(strs[3]);
            m_UnLockLevel = int.Parse(strs[4]);
            m_ItemList.Add(int.Parse(strs[5]));
            m_ItemList.Add(int.Parse(strs[6]));
            m_ItemList.Add(int.Parse(strs[7]));
            m_ItemList.Add(int.Parse(strs[8]));
            m_ItemList.Add(int.Parse(strs[9]));
            m_ItemList.Add(int.Parse(strs[10]));
            // DropBox is the last column, so a row needs twelve columns in all.
            m_DropBox = int.Parse(strs[11]);
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// A short row or a bad number throws here at first property access rather than at Load.
        /// mIsInit stops a second run, which would append six more items.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_RoleBaseAttrId = int.Parse(strs[1]);
            m_Name = strs[2];
            m_Type = int.Parse(strs[3]);
            m_UnLockLevel = int.Parse(strs[4]);
            m_ItemList.Add(int.Parse(strs[5]));
            m_ItemList.Add(int.Parse(strs[6]));
            m_ItemList.Add(int.Parse(strs[7]));
            m_ItemList.Add(int.Parse(strs[8]));
            m_ItemList.Add(int.Parse(strs[9]));
            m_ItemList.Add(int.Parse(strs[10]));
            m_DropBox = int.Parse(strs[11]);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
