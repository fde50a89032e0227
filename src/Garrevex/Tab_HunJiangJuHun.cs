/*
 * Holds one tab-separated row of seven integer columns linking a key to a unit id, a shop item, a
 * required item and count, a box item and a count. Load parses them all immediately, unless
 * DataProvider.IsDelayLoad is set. In that case only the leading key is parsed and the row is
 * kept. Every getter except ID calls Init on first read to parse the rest, which then sets mIsInit
 * and clears the row.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将居魂配置表
    /// </summary>
	public class Tab_HunJiangJuHun : IDataUnit
	{
        private int m_ID;
        private int m_UnitId;
        private int m_ShopItemId;
        private int m_ItemId;
        private int m_ItemCount;
        private int m_DropBoxItemId;
        private int m_GetItemNum;
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// 需求道具ID
		/// </summary>
		public int ID
		{
            // Column 0 of the row, and the key that GetId returns. It is set by Load in both
            // modes, so the getter never calls Init.
            get { return m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
		/// 武将表ID
		/// </summary>
		public int UnitId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnitId;
            }
            set { this.m_UnitId = value; }
        }

        /// <summary>
		/// 商店里配置的道具ID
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
            set { this.m_ShopItemId = value; }
        }

        /// <summary>
		/// 需求道具ID
		/// </summary>
		public int ItemId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set { this.m_ItemId = value; }
        }

        /// <summary>
		/// 需求道具数量
		/// </summary>
		public int ItemCount
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set { this.m_ItemCount = value; }
        }

        /// <summary>
		/// 能获得魂将的宝箱ID
		/// </summary>
		public int DropBoxItemId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropBoxItemId;
            }
            set { this.m_DropBoxItemId = value; }
        }

        /// <summary>
		/// 能获得魂将的数量
		/// </summary>
		public int GetItemNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_GetItemNum;
            }
            set { this.m_GetItemNum = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the prefix before the first tab. A tab-free row throws
                // ArgumentOutOfRangeException in Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Requires at least seven columns, each an integer. A blank cell makes int.Parse throw
            // FormatException.
            string[] raw = dataRow.Split('\t');

            m_ID = int.Parse(raw[0]);            //int
            // Columns 1–6 map in order to unit, shop item, required item, required count, box item
            // and obtained count.
            m_UnitId = int.Parse(raw[1]);        //int
            m_ShopItemId = int.Parse(raw[2]);        //int
            m_ItemId = int.Parse(raw[3]);        //int
            m_ItemCount = int.Parse(raw[4]);        //int
            m_DropBoxItemId = int.Parse(raw[5]);        //int
            m_GetItemNum = int.Parse(raw[6]);        //int
            // Marks the row complete so Init is never reached.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        void Init()
        {
            // Same column mapping as Load, starting at column 1.
            string[] raw = dataRow.Split('\t');

            m_UnitId = int.Parse(raw[1]); //int
            m_ShopItemId = int.Parse(raw[2]); //int
            m_ItemId = int.Parse(raw[3]); //int
            m_ItemCount = int.Parse(raw[4]); //int
            m_DropBoxItemId = int.Parse(raw[5]); //int
            m_GetItemNum = int.Parse(raw[6]); //int

            mIsInit = true;
            // Releases the kept row once the fields are filled.
            dataRow = string.Empty;
        }
        
    }
}
