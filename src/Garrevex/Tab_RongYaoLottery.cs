/*
 * Holds one row of the lottery table, parsed from tab-separated text either immediately or on
 * first property access. When DataProvider.IsDelayLoad is set, Load keeps the raw row with only
 * its leading ID parsed, and any other getter calls Init once. The row has four single integers,
 * followed by 13 item id and count pairs read from alternating columns into two parallel lists.
 * The key here is named ID, and GetId returns it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 抽奖表
    /// </summary>
    public class Tab_RongYaoLottery : IDataUnit
    {
        /// <summary>
        /// Filled by both Load branches, so it is valid without Init. GetId reads it through the ID
        /// property.
        /// </summary>
        private int m_ID;
        
        /// <summary>
        ///  序号 
        /// </summary>
        public int ID
        {
            get{ return m_ID;}
            set{ m_ID = value;}
        }
        
        private int m_HighDropBoxId;
        
        /// <summary>
        ///  高级掉落宝箱 
        /// </summary>
        public int HighDropBoxId
        {
            // The first read on a delay-loaded row runs Init. A value set before that read is
            // replaced by the parsed column.
            get{ if(!mIsInit){ Init();} return m_HighDropBoxId;}
            set{ m_HighDropBoxId = value;}
        }
        
        private int m_CostItem;
        
        /// <summary>
        ///  抽奖券消耗物品 
        /// </summary>
        public int CostItem
        {
            get{ if(!mIsInit){ Init();} return m_CostItem;}
            set{ m_CostItem = value;}
        }
        
        private int m_ShopItemId;
        
        /// <summary>
        ///  道具商店Id 
        /// </summary>
        public int ShopItemId
        {
            get{ if(!mIsInit){ Init();} return m_ShopItemId;}
            set{ m_ShopItemId = value;}
        }
        
        private int m_FakeObjId;
        
        /// <summary>
        ///  假物ID 
        /// </summary>
        public int FakeObjId
        {
            get{ if(!mIsInit){ Init();} return m_FakeObjId;}
            set{ m_FakeObjId = value;}
        }

        List<int> m_ItemIdList = new List<int>();
        
        /// <summary>
        ///  显示道具 
        /// </summary>
        public List<int> ItemIdList
        {
            // Thirteen entries, from columns 5, 7, ... 29 (column 5+2k for k = 0 to 12). The count
            // for entry k is in ItemNumList at the same index, from column 6+2k; for k = 2 these
            // are columns 9 and 10.
            get{ if(!mIsInit){ Init();} return m_ItemIdList;}
            set{ m_ItemIdList = value;}
        }

        List<int> m_ItemNumList = new List<int>();
        
        /// <summary>
        ///  显示道具个数 
        /// </summary>
        public List<int> ItemNumList
        {
            get{ if(!mIsInit){ Init();} return m_ItemNumList;}
            set{ m_ItemNumList = value;}
        }
        
        
        /// <summary>
        /// Raw row kept only in delayed mode until Init consumes it and resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab. A row with no tab makes IndexOf return
                // -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least 31 columns (indexes 0 to 30), or indexing throws
                // IndexOutOfRangeException. This mapping must stay identical to Init.
                string[] s = dataRow.Split('\t');
                m_ID = int.Parse(s[0]);
                m_HighDropBoxId = int.Parse(s[1]);
                m_CostItem = int.Parse(s[2]);
                m_ShopItemId = int.Parse(s[3]);
                m_FakeObjId = int.Parse(s[4]);
                // Each id add is followed by its count add, so the two lists always have equal
                // length and end with 13 entries each; the last pair is columns 29 and 30.
                this.m_ItemIdList.Add(int.Parse(s[5]));
                this.m_ItemNumList.Add(int.Parse(s[6]));
                this.m_ItemIdList.Add(int.Parse(s[7]));
                this.m_ItemNumList.Add(int.Parse(s[8]));
                this.m_ItemIdList.Add(int.Parse(s[9]));
                this.m_ItemNumList.Add(int.Parse(s[10]));
                this.m_ItemIdList.Add(int.Parse(s[11]));
                this.m_ItemNumList.Add(int.Parse(s[12]));
                this.m_ItemIdList.Add(int.Parse(s[13]));
                this.m_ItemNumList.Add(int.Parse(s[14]));
                this.m_ItemIdList.Add(int.Parse(s[15]));
                this.m_ItemNumList.Add(int.Parse(s[16]));
                this.m_ItemIdList.Add(int.Parse(s[17]));
                this.m_ItemNumList.Add(int.Parse(s[18]));
                this.m_ItemIdList.Add(int.Parse(s[19]));
                this.m_ItemNumList.Add(int.Parse(s[20]));
                this.m_ItemIdList.Add(int.Parse(s[21]));
                this.m_ItemNumList.Add(int.Parse(s[22]));
                this.m_ItemIdList.Add(int.Parse(s[23]));
                this.m_ItemNumList.Add(int.Parse(s[24]));
                this.m_ItemIdList.Add(int.Parse(s[25]));
                this.m_ItemNumList.Add(int.Parse(s[26]));
                this.m_ItemIdList.Add(int.Parse(s[27]));
                this.m_ItemNumList.Add(int.Parse(s[28]));
                this.m_ItemIdList.Add(int.Parse(s[29]));
                this.m_ItemNumList.Add(int.Parse(s[30]));
                // Set last, so the lazy getters never call Init for a row parsed eagerly.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            // Returns the key through the ID getter, which never triggers the full parse.
            return ID;
        }
        
        /// <summary>
        /// True once every field is parsed; nothing here resets it, so the row is parsed at most
        /// once.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Parses columns 1 to 30 of the stored row, skipping the ID that Load already set. With no
        /// stored row, Split of the empty string gives one element and s[1] throws.
        /// </summary>
        private void Init()
        {
            string[] s = dataRow.Split('\t');
            m_HighDropBoxId = int.Parse(s[1]);
            m_CostItem = int.Parse(s[2]);
            m_ShopItemId = int.Parse(s[3]);
            m_FakeObjId = int.Parse(s[4]);
            this.m_ItemIdList.Add(int.Parse(s[5]));
            this.m_ItemNumList.Add(int.Parse(s[6]));
            this.m_ItemIdList.Add(int.Parse(s[7]));
            this.m_ItemNumList.Add(int.Parse(s[8]));
            this.m_ItemIdList.Add(int.Parse(s[9]));
            this.m_ItemNumList.Add(int.Parse(s[10]));
            this.m_ItemIdList.Add(int.Parse(s[11]));
            this.m_ItemNumList.Add(int.Parse(s[12]));
            this.m_ItemIdList.Add(int.Parse(s[13]));
            this.m_ItemNumList.Add(int.Parse(s[14]));
            this.m_ItemIdList.Add(int.Parse(s[15]));
            this.m_ItemNumList.Add(int.Parse(s[16]));
            this.m_ItemIdList.Add(int.Parse(s[17]));
            this.m_ItemNumList.Add(int.Parse(s[18]));
            this.m_ItemIdList.Add(int.Parse(s[19]));
            this.m_ItemNumList.Add(int.Parse(s[20]));
            this.m_ItemIdList.Add(int.Parse(s[21]));
            this.m_ItemNumList.Add(int.Parse(s[22]));
            this.m_ItemIdList.Add(int.Parse(s[23]));
            this.m_ItemNumList.Add(int.Parse(s[24]));
            this.m_ItemIdList.Add(int.Parse(s[25]));
            this.m_ItemNumList.Add(int.Parse(s[26]));
            this.m_ItemIdList.Add(int.Parse(s[27]));
            this.m_ItemNumList.Add(int.Parse(s[28]));
            this.m_ItemIdList.Add(int.Parse(s[29]));
            this.m_ItemNumList.Add(int.Parse(s[30]));
            mIsInit = true;
            // Drops the raw text once parsed; mIsInit, set just before, keeps Init from running
            // again.
            dataRow = string.Empty;
        }
        
        
    }
}
