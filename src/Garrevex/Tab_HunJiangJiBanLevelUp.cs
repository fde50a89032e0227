/*
 * Holds one tab-separated row for a bond upgrade: a star count, a required item and count, four
 * attribute id/value pairs, and two description strings. Load parses all 14 columns, unless
 * DataProvider.IsDelayLoad is set. In that case it parses only the leading ID and stores the row
 * for Init. Init runs on the first read of any other property, then sets mIsInit and clears the
 * stored row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将羁绊（升级表）
    /// </summary>
	public class Tab_HunJiangJiBanLevelUp : IDataUnit
	{
        private int m_ID;
        private int m_StarCount;
        /// <summary>
        /// Paired by index with m_AttrValueList. Ids come from columns 4, 6, 8 and 10, and values
        /// from 5, 7, 9 and 11.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        /// <summary>
        /// Two raw strings from columns 12 and 13, stored without parsing. Empty cells become empty
        /// strings.
        /// </summary>
        private List<string> m_SkillDesList = new List<string>();
        /// <summary>
        /// The required item id and count come from columns 2 and 3. The column order differs from
        /// the order of these field declarations.
        /// </summary>
        private int m_ItemId;
        private int m_ItemCount;
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// ID
		/// </summary>
		public int ID
		{
            // Available without Init because Load always parses it.
            get { return m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
		/// 开启条件
		/// </summary>
		public int StarCount
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StarCount;
            }
            set { this.m_StarCount = value; }
        }

        /// <summary>
		/// 属性Id
		/// </summary>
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
            set { this.m_AttrIdList = value; }
        }

        /// <summary>
		/// 属性Value
		/// </summary>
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
            set { this.m_AttrValueList = value; }
        }

		/// <summary>
		/// Returns the two description strings. Like the other getters, it forces Init on first use
		/// under delayed loading.
		/// </summary>
		public List<string> SkillDesList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillDesList;
            }
            set { this.m_SkillDesList = value; }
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

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the prefix before the first tab is parsed. A row without a tab throws in
                // Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 14 columns. Columns 0–11 must be integers for the parses to succeed.
            string[] raw = dataRow.Split('\t');

            m_ID = int.Parse(raw[0]);            //int
            m_StarCount = int.Parse(raw[1]);        //int
            // The item id and count are read here, before the attribute pairs, in file-column
            // order.
            m_ItemId = int.Parse(raw[2]);        //int
            m_ItemCount = int.Parse(raw[3]);        //int
            // Example: columns 4–11 "1\t50\t2\t60\t3\t70\t4\t80" give AttrIdList [1, 2, 3, 4] and
            // AttrValueList [50, 60, 70, 80].
            m_AttrIdList.Add(int.Parse(raw[4]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[6]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[8]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[9]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[10]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[11]));          //List<int>
            // The last two columns are kept as text. A tab inside either one would shift the
            // split.
            m_SkillDesList.Add(raw[12]);          //List<string>
            m_SkillDesList.Add(raw[13]);          //List<string>
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        void Init()
        {
            string[] raw = dataRow.Split('\t');

            // Follows the same column order as Load, from column 1.
            m_StarCount = int.Parse(raw[1]); //int
            m_ItemId = int.Parse(raw[2]); //int
            m_ItemCount = int.Parse(raw[3]); //int
            m_AttrIdList.Add(int.Parse(raw[4]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[6]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[8]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[9]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[10]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[11]));         //List<int>
            m_SkillDesList.Add(raw[12]);         //List<string>
            m_SkillDesList.Add(raw[13]);         //List<string>

            mIsInit = true;
            // Clears the stored row, which has now been fully consumed.
            dataRow = string.Empty;
        }
        
    }
}
