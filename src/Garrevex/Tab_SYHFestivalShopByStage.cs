/*
 * Holds one tab-separated row of thirteen columns: an integer ID, eight single integer columns and
 * four item columns gathered into ItemIDList. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set, in which case it stores the raw row and parses only the ID.
 * Each other getter calls Init on its first read. Init parses all remaining columns together, so
 * one read fills every field, and then it clears the stored text.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_SYHFestivalShopByStage : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private int m_LevelLimit;
        public int LevelLimit
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit; 
            }
            set { m_LevelLimit = value; }
        }
        private int m_ShopId;
        public int ShopId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShopId; 
            }
            set { m_ShopId = value; }
        }
        /// <summary>
        /// Filled by appending, so it ends with four entries from columns 3 to 6, in column order.
        /// </summary>
        private List<int> m_ItemIDList = new List<int>();
        public List<int> ItemIDList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the stored list itself, so a caller that changes it changes this row's
                // cached data.
                return m_ItemIDList; 
            }
            set { m_ItemIDList = value; }
        }
        private int m_ConsumNum;
        public int ConsumNum
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumNum; 
            }
            set { m_ConsumNum = value; }
        }
        private int m_ConsumItemId;
        public int ConsumItemId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumItemId; 
            }
            set { m_ConsumItemId = value; }
        }
        private int m_CountLimit;
        public int CountLimit
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CountLimit; 
            }
            set { m_CountLimit = value; }
        }
        private int m_ConsumType;
        public int ConsumType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumType; 
            }
            set { m_ConsumType = value; }
        }
        private int m_actType;
        public int actType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_actType; 
            }
            set { m_actType = value; }
        }
        private int m_ShopType;
        public int ShopType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShopType; 
            }
            set { m_ShopType = value; }
        }


        /// <summary>
        /// The input must hold at least thirteen tab-separated columns; extra columns are ignored.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // int.Parse of the text before the first tab; without a tab, Substring gets a
                // length of -1 and throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            string[] ss = dataRow.Split('\t');

            // Convert.ToInt32 throws FormatException on an empty or non-numeric cell, so every
            // column read must hold a number.
            m_ID = Convert.ToInt32(ss[0]);
            m_LevelLimit = Convert.ToInt32(ss[1]);
            m_ShopId = Convert.ToInt32(ss[2]);
            // Columns 3 to 6 land at list indexes 0 to 3.
            m_ItemIDList.Add(Convert.ToInt32(ss[3]));
            m_ItemIDList.Add(Convert.ToInt32(ss[4]));
            m_ItemIDList.Add(Convert.ToInt32(ss[5]));
            m_ItemIDList.Add(Convert.ToInt32(ss[6]));
            m_ConsumNum = Convert.ToInt32(ss[7]);
            m_ConsumItemId = Convert.ToInt32(ss[8]);
            m_CountLimit = Convert.ToInt32(ss[9]);
            m_ConsumType = Convert.ToInt32(ss[10]);
            m_actType = Convert.ToInt32(ss[11]);
            m_ShopType = Convert.ToInt32(ss[12]);

            // Marks the row parsed, so on this path the getters never call Init.
            mIsInit = true;
        }

        /// <summary>
        /// Returns the ID parsed in Load, so it never triggers Init.
        /// </summary>
        public int GetId()
        {
            return this.ID;
        }
        //下面的方式只是在用到该数据的时候才去解析该条数据，这样可以减少在进入游戏时加载所占用的时间

        private bool mIsInit = false;

        private string dataRow = string.Empty;

        private void Init()
        {
            // Splits the stored row again; index 0 is skipped because Load already took the ID.
            string[] ss = this.dataRow.Split('\t');
            
            m_LevelLimit = Convert.ToInt32(ss[1]);
            m_ShopId = Convert.ToInt32(ss[2]);
            m_ItemIDList.Add(Convert.ToInt32(ss[3]));
            m_ItemIDList.Add(Convert.ToInt32(ss[4]));
            m_ItemIDList.Add(Convert.ToInt32(ss[5]));
            m_ItemIDList.Add(Convert.ToInt32(ss[6]));
            m_ConsumNum = Convert.ToInt32(ss[7]);
            m_ConsumItemId = Convert.ToInt32(ss[8]);
            m_CountLimit = Convert.ToInt32(ss[9]);
            m_ConsumType = Convert.ToInt32(ss[10]);
            m_actType = Convert.ToInt32(ss[11]);
            m_ShopType = Convert.ToInt32(ss[12]);

            this.mIsInit = true;
            // mIsInit is already true when the text is cleared, so Init is never run against the
            // empty string.
            this.dataRow = string.Empty;
        }

    }

}
