/*
 * Holds one tab-separated row with a quality, an experience amount and three attribute id/value
 * pairs. Load parses all nine columns directly, unless DataProvider.IsDelayLoad is set. In that
 * case it keeps the row and parses only the leading Id. Any other getter then triggers Init on
 * first use, which fills the remaining fields, sets mIsInit and empties the stored row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将注灵经验表
    /// </summary>
	public class Tab_HunJiangItemLevelUp : IDataUnit
	{
        private int m_Id;
        private int m_Quality;
        private int m_Exp;
        /// <summary>
        /// Index-aligned with m_AttrValueList. Ids come from columns 3, 5 and 7, and values from 4,
        /// 6 and 8.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// ID
		/// </summary>
		public int Id
		{
            // Always set by Load, so no deferred parse is needed.
            get { return m_Id; }
            set { this.m_Id = value; }
        }

        /// <summary>
		/// 品质
		/// </summary>
		public int Quality
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set { this.m_Quality = value; }
        }

        /// <summary>
		/// 经验
		/// </summary>
		public int Exp
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
            set { this.m_Exp = value; }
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

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only up to the first tab. A row without a tab throws in Substring.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Requires at least 9 integer columns. A missing column throws
            // IndexOutOfRangeException, and a non-numeric cell throws FormatException.
            string[] raw = dataRow.Split('\t');

            m_Id = int.Parse(raw[0]);            //int
            m_Quality = int.Parse(raw[1]);        //int
            m_Exp = int.Parse(raw[2]);        //int
            // Example: "1\t2\t300\t11\t5\t12\t6\t13\t7" gives AttrIdList [11, 12, 13] and
            // AttrValueList [5, 6, 7].
            m_AttrIdList.Add(int.Parse(raw[3]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[4]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[5]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[6]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[7]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[8]));          //List<int>
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        void Init()
        {
            // Same column layout as Load, with column 0 skipped.
            string[] raw = dataRow.Split('\t');

            m_Quality = int.Parse(raw[1]); //int
            m_Exp = int.Parse(raw[2]); //int
            m_AttrIdList.Add(int.Parse(raw[3]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[4]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[5]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[6]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[7]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[8]));         //List<int>

            mIsInit = true;
            // The stored row is no longer needed once mIsInit is true.
            dataRow = string.Empty;
        }
        
    }
}
