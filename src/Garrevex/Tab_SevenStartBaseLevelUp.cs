/*
 * Holds one row keyed by Id with CostItemId, CostItemCount and three attribute pairs spread over
 * AttrIdList and AttrValueList. Load parses it at once. Under DataProvider.IsDelayLoad, Load keeps
 * the row and parses only Id, and the other getters call Init on first read to parse columns 1 to
 * 8 once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SevenStartBaseLevelUp : IDataUnit
    {
        private string dataRow = string.Empty;
        
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private int m_CostItemId;
        public int CostItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemId;
            }
            set { m_CostItemId = value; }
        }
        
        private int m_CostItemCount;
        public int CostItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemCount;
            }
            set { m_CostItemCount = value; }
        }
        
        private List<int> m_AttrIdList = new List<int>();
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
        }
        
        private List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set { m_AttrValueList = value; }
        }
        
        /// <summary>
        /// Stays false after a delay-load Load until a getter other than Id triggers Init.
        /// </summary>
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row without a tab makes IndexOf return -1, and Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_CostItemId = int.Parse(strs[1]);
            m_CostItemCount = int.Parse(strs[2]);
            // Columns 3 to 8 alternate id and value: "...\t101\t50\t102\t30\t103\t10" gives
            // AttrIdList [101,102,103] and AttrValueList [50,30,10], paired by index.
            m_AttrIdList.Add(int.Parse(strs[3]));
            m_AttrValueList.Add(int.Parse(strs[4]));
            m_AttrIdList.Add(int.Parse(strs[5]));
            m_AttrValueList.Add(int.Parse(strs[6]));
            m_AttrIdList.Add(int.Parse(strs[7]));
            m_AttrValueList.Add(int.Parse(strs[8]));
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Column 0 is skipped since Load already set Id. mIsInit stops a second run, which would
        /// append three more pairs. A row with fewer than nine columns throws here on first
        /// property access.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_CostItemId = int.Parse(strs[1]);
            m_CostItemCount = int.Parse(strs[2]);
            m_AttrIdList.Add(int.Parse(strs[3]));
            m_AttrValueList.Add(int.Parse(strs[4]));
            m_AttrIdList.Add(int.Parse(strs[5]));
            m_AttrValueList.Add(int.Parse(strs[6]));
            m_AttrIdList.Add(int.Parse(strs[7]));
            m_AttrValueList.Add(int.Parse(strs[8]));
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
