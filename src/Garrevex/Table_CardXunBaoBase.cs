/*
 * Models one row of a 21-column tab-separated table: an integer Id, a single drop box value, three
 * entries for each of five integer lists, two more integers, a sprite name and an integer label.
 * The lists are stored group by group, three columns per list, so entry k of each list lines up by
 * index. Load parses all columns or, with DataProvider.IsDelayLoad, only the Id. The first read of
 * any other property then makes Init parse the kept row, fill every field and drop the text.
 */
using System.Collections.Generic;
using UnityEngine;
//Tab_CardXunBaoBase

namespace Garrevex
{
    public class Tab_CardXunBaoBase : IDataUnit
    {

        private int m_Id;

        /// <summary>
        /// 掉落包锁
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private int m_LowDropBox;

        /// <summary>
        /// 低级寻宝物品掉落包
        /// </summary>
        public int LowDropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LowDropBox;
            }
            set
            {
                    m_LowDropBox = value;
            }
        }
        
        /// <summary>
        /// Entry k of the three high lists comes from columns 2 + k, 5 + k and 8 + k for drop box,
        /// lower count and upper count; entry 1 reads columns 3, 6 and 9. Load and Init do not
        /// check that each lower count is at most its upper count.
        /// </summary>
        private List<int> m_HighDropBoxList = new List<int>();

        /// <summary>
        /// 高级寻宝物品掉落包
        /// </summary>
        public List<int> HighDropBoxList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighDropBoxList;
            }
            set
            {
                    m_HighDropBoxList = value;
            }
        }
        
        private List<int> m_HighMinCountList = new List<int>();

        /// <summary>
        /// 高级寻宝物品掉落数量下限
        /// </summary>
        public List<int> HighMinCountList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighMinCountList;
            }
            set
            {
                    m_HighMinCountList = value;
            }
        }
        
        private List<int> m_HighMaxCountList = new List<int>();

        /// <summary>
        /// 高级寻宝物品掉落数量上限
        /// </summary>
        public List<int> HighMaxCountList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighMaxCountList;
            }
            set
            {
                    m_HighMaxCountList = value;
            }
        }
        
        /// <summary>
        /// Columns 11 to 13 and 14 to 16 fill this list and AddRandomList, so entry k uses columns
        /// 11 + k and 14 + k. Both end with three entries.
        /// </summary>
        private List<int> m_BaseRandomList = new List<int>();

        /// <summary>
        /// 基础权限
        /// </summary>
        public List<int> BaseRandomList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BaseRandomList;
            }
            set
            {
                    m_BaseRandomList = value;
            }
        }
        
        private List<int> m_AddRandomList = new List<int>();

        /// <summary>
        /// 井内增长概率
        /// </summary>
        public List<int> AddRandomList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AddRandomList;
            }
            set
            {
                    m_AddRandomList = value;
            }
        }        
        
        private int m_ShopItemId;

        /// <summary>
        /// 幸运币商店默认道具
        /// </summary>
        public int ShopItemId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShopItemId;
            }
            set
            {
                    m_ShopItemId = value;
            }
        }
        
        private int m_NeedItemId;

        /// <summary>
        /// 一次寻宝需求消耗道具ID
        /// </summary>
        public int NeedItemId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NeedItemId;
            }
            set
            {
                    m_NeedItemId = value;
            }
        }
        
        private string m_DesSprite;

        /// <summary>
        /// 寻宝描述文字立绘名称
        /// </summary>
        public string DesSprite
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DesSprite;
            }
            set
            {
                    m_DesSprite = value;
            }
        }
        
        private int m_DesLabel;

        /// <summary>
        /// 描述文字
        /// </summary>
        public int DesLabel
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DesLabel;
            }
            set
            {
                    m_DesLabel = value;
            }
        }                
        // 记录是否延时加载
        private bool mIsInit = false;

        // 空字符串，用来refresh值，减少gc
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // Parses only the leading Id; a row with no tab makes IndexOf return -1 and
                // Substring throw ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // Needs at least 21 columns. Every cell other than column 19 goes through
                // int.Parse, so an empty cell anywhere else throws FormatException.
                string[] columns = dataRow.Split('\t');
                m_Id = int.Parse(columns[0]);
                m_LowDropBox = int.Parse(columns[1]);
                m_HighDropBoxList.Add(int.Parse(columns[2]));
                m_HighDropBoxList.Add(int.Parse(columns[3]));
                m_HighDropBoxList.Add(int.Parse(columns[4]));
                m_HighMinCountList.Add(int.Parse(columns[5]));
                m_HighMinCountList.Add(int.Parse(columns[6]));
                m_HighMinCountList.Add(int.Parse(columns[7]));
                m_HighMaxCountList.Add(int.Parse(columns[8]));
                m_HighMaxCountList.Add(int.Parse(columns[9]));
                m_HighMaxCountList.Add(int.Parse(columns[10]));
                m_BaseRandomList.Add(int.Parse(columns[11]));
                m_BaseRandomList.Add(int.Parse(columns[12]));
                m_BaseRandomList.Add(int.Parse(columns[13]));
                m_AddRandomList.Add(int.Parse(columns[14]));
                m_AddRandomList.Add(int.Parse(columns[15]));
                m_AddRandomList.Add(int.Parse(columns[16]));
                m_ShopItemId = int.Parse(columns[17]);
                m_NeedItemId = int.Parse(columns[18]);
                m_DesSprite = columns[19];
                m_DesLabel = int.Parse(columns[20]);
                // Marks the row parsed so the getters do not call Init on the empty dataRow.
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Reads Id through a property that skips the mIsInit check, so looking up rows by Id never
        /// forces a parse.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Appends three entries to each of the five lists and sets mIsInit only after the last
        /// column parses. If a cell fails, the flag stays false and the next getter runs Init
        /// again, adding entries after those already appended.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_LowDropBox = int.Parse(columns[1]);
            m_HighDropBoxList.Add(int.Parse(columns[2]));
            m_HighDropBoxList.Add(int.Parse(columns[3]));
            m_HighDropBoxList.Add(int.Parse(columns[4]));
            m_HighMinCountList.Add(int.Parse(columns[5]));
            m_HighMinCountList.Add(int.Parse(columns[6]));
            m_HighMinCountList.Add(int.Parse(columns[7]));
            m_HighMaxCountList.Add(int.Parse(columns[8]));
            m_HighMaxCountList.Add(int.Parse(columns[9]));
            m_HighMaxCountList.Add(int.Parse(columns[10]));
            m_BaseRandomList.Add(int.Parse(columns[11]));
            m_BaseRandomList.Add(int.Parse(columns[12]));
            m_BaseRandomList.Add(int.Parse(columns[13]));
            m_AddRandomList.Add(int.Parse(columns[14]));
            m_AddRandomList.Add(int.Parse(columns[15]));
            m_AddRandomList.Add(int.Parse(columns[16]));
            m_ShopItemId = int.Parse(columns[17]);
            m_NeedItemId = int.Parse(columns[18]);
            m_DesSprite = columns[19];
            // Column 20 is the last one read, so any further columns in the row are ignored.
            m_DesLabel = int.Parse(columns[20]);
            mIsInit = true;
            // Drops the kept text once every field holds its own value.
            dataRow = string.Empty;
        }        
    }
    
    /// <summary>
    /// Closes the generic DataInstance over Tab_CardXunBaoBase and declares nothing else.
    /// </summary>
    public class Tab_CardXunBaoBaseProvider : DataInstance<Tab_CardXunBaoBase>{
    }
}
