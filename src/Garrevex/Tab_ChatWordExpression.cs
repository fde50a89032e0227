/*
 * Holds one row giving an integer Id, a Name and a ContentList built from tab-separated columns 2
 * and 3, in that order. Load parses everything at once. With DataProvider.IsDelayLoad set, it
 * instead keeps the raw row and parses only Id, leaving Name and ContentList to Init on first
 * access.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;
    
    public class Tab_ChatWordExpression : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private string m_Name;
        private List<string> m_ContentList = new List<string>();
        
        private bool mIsInit;
        
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
        public List<string> ContentList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_ContentList;
            }
            set
            {
                this.m_ContentList = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_Name= data[1];
            // Add appends to the list created at construction, so a second Load on the same
            // instance leaves four entries instead of two.
            this.m_ContentList.Add(data[2]);
            this.m_ContentList.Add(data[3]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            string[] data = dataRow.Split('\t');
            this.m_Name= data[1];
            // Init appends to whatever list m_ContentList holds at that moment. A list assigned
            // through the setter before the first read therefore also receives the two columns.
            this.m_ContentList.Add(data[2]);
            this.m_ContentList.Add(data[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
