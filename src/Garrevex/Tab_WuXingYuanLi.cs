/*
 * Holds one eleven-column row: an ID, a name, three attribute ID/value pairs, a required item ID
 * and count, and a price. Load parses every column at once, or under DataProvider.IsDelayLoad
 * keeps the raw text and parses only the ID. Each getter other than ID runs Init on first read,
 * which parses the kept text with the same column map and then clears it.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 五行元力
    /// </summary>
    public class Tab_WuXingYuanLi : IDataUnit 
    {
        #region Variables for internal use
        private int m_ID;
        private string m_Name;
        /// <summary>
        /// The two lists are filled in step, so after a parse both hold three entries, and index i
        /// of one matches index i of the other.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private int m_NeedItemId;
        private int m_NeedItemCount;
        private int m_Price;
        private bool mIsInit;
        #endregion

        #region Properties
        /// <summary>
        /// Data id
        /// </summary>
        public int ID
        {
            // Column 0, set by Load in both modes, so this getter skips the Init check.
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }
        /// <summary>
        /// 属性名
        /// </summary>
        public string Name
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
        /// <summary>
        /// 属性编号列表
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_AttrIdList;
            }
            set
            {
                this.m_AttrIdList = value;
            }
        }
        /// <summary>
        /// 属性值列表
        /// </summary>
        public List<int> AttrValueList
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_AttrValueList;
            }
            set
            {
                this.m_AttrValueList = value;
            }
        }
        /// <summary>
        /// 需求道具物品ID
        /// </summary>
        public int NeedItemId
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_NeedItemId;
            }
            set
            {
                this.m_NeedItemId = value;
            }
        }
        /// <summary>
        /// 需求道具数量
        /// </summary>
        public int NeedItemCount
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_NeedItemCount;
            }
            set
            {
                this.m_NeedItemCount = value;
            }
        }
        /// <summary>
        /// 钻石单价
        /// </summary>
        public int Price
        {
            // Column 10, the last column read. Any later cells are ignored.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Price;
            }
            set
            {
                this.m_Price = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize an instance
        /// </summary>
        /// <param name="dataRow">a string of a data row</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row whose text before the first tab is 7, Substring yields 7. A row
                // without a tab throws ArgumentOutOfRangeException.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] args = dataRow.Split('\t');
            
            this.m_ID = int.Parse(args[0]);
            this.m_Name = args[1];
            // Attribute columns interleave ID and value, so pair i comes from columns 2 + 2i and 3
            // + 2i. For cells 101, 50, 102, 30, 0, 0, AttrIdList becomes [101, 102, 0] and
            // AttrValueList becomes [50, 30, 0]; zero pairs are kept.
            this.m_AttrIdList.Add(int.Parse(args[2]));
            this.m_AttrValueList.Add(int.Parse(args[3]));
            this.m_AttrIdList.Add(int.Parse(args[4]));
            this.m_AttrValueList.Add(int.Parse(args[5]));
            this.m_AttrIdList.Add(int.Parse(args[6]));
            this.m_AttrValueList.Add(int.Parse(args[7]));
            this.m_NeedItemId = int.Parse(args[8]);
            this.m_NeedItemCount = int.Parse(args[9]);
            this.m_Price = int.Parse(args[10]);
            this.mIsInit = true;
        }        

        public int GetId()
        {
            return this.ID;
        }

        #endregion
        
        #region Private methods
        private string dataRow = string.Empty;

        /// <summary>
        /// Init an instance
        /// </summary>
        private void Init()
        {
			// Needs a prior delayed Load. With an empty dataRow, the split has one cell and
			// args[1] throws IndexOutOfRangeException.
			string[] args = this.dataRow.Split('\t');
            
            // Column 0 is skipped because Load already set m_ID. The order below must match Load's
            // eager path.
            this.m_Name = args[1];
            this.m_AttrIdList.Add(int.Parse(args[2]));
            this.m_AttrValueList.Add(int.Parse(args[3]));
            this.m_AttrIdList.Add(int.Parse(args[4]));
            this.m_AttrValueList.Add(int.Parse(args[5]));
            this.m_AttrIdList.Add(int.Parse(args[6]));
            this.m_AttrValueList.Add(int.Parse(args[7]));
            this.m_NeedItemId = int.Parse(args[8]);
            this.m_NeedItemCount = int.Parse(args[9]);
            this.m_Price = int.Parse(args[10]);
            this.mIsInit = true;
            // Drops the raw row once parsed. mIsInit, set just before, keeps Init from running
            // again on the empty string.
            this.dataRow = string.Empty;
        }
        #endregion
    }
}
