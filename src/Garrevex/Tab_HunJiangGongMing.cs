/*
 * Holds one tab-separated row of a table that pairs a quality and a star count with four attribute
 * id/value pairs. Load parses the whole row at once, or, when DataProvider.IsDelayLoad is set,
 * parses only the leading Id and keeps the row for Init. Init runs on the first read of any
 * property other than Id, then sets mIsInit and clears the stored row. Load has to come first for
 * those lazy getters to find a row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将共鸣居魂加成表
    /// </summary>
	public class Tab_HunJiangGongMing : IDataUnit
	{
        private int m_Id;
        private string m_Name;
        /// <summary>
        /// Filled in step with m_AttrValueList from alternating columns. Ids come from 4, 6, 8 and
        /// 10, and values from 5, 7, 9 and 11, so both lists end with four entries that pair by
        /// index.
        /// </summary>
        private List<int> m_AttrList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private int m_Quality;
        private int m_StarCount;
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// 魂魄Id
		/// </summary>
		public int Id
		{
            // Read without Init because Load always parses the Id.
            get { return m_Id; }
            set { this.m_Id = value; }
        }

        /// <summary>
		/// 魂魄名称
		/// </summary>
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
            set { this.m_Name = value; }
        }

        /// <summary>
		/// 宿主 石头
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
		/// 居魂开启条件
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
		public List<int> AttrList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrList;
            }
            set { this.m_AttrList = value; }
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
                // Takes the digits before the first tab. With no tab in the row, Substring throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 12 columns. Every column except the name must hold an integer, or
            // int.Parse throws.
            string[] raw = dataRow.Split('\t');

            m_Id = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            // Quality and star count come from columns 2 and 3, ahead of the attribute pairs.
            m_Quality = int.Parse(raw[2]);        //int
            m_StarCount = int.Parse(raw[3]);        //int
            // Example: the cells "101\t20\t102\t30" in columns 4–7 give AttrList [101, 102] and
            // AttrValueList [20, 30] so far.
            m_AttrList.Add(int.Parse(raw[4]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));          //List<int>
            m_AttrList.Add(int.Parse(raw[6]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));          //List<int>
            m_AttrList.Add(int.Parse(raw[8]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[9]));          //List<int>
            m_AttrList.Add(int.Parse(raw[10]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[11]));          //List<int>
            // Marks the row as fully parsed so no getter calls Init.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        void Init()
        {
            // Parses the kept row with the same layout as Load, skipping column 0.
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_Quality = int.Parse(raw[2]); //int
            m_StarCount = int.Parse(raw[3]); //int
            m_AttrList.Add(int.Parse(raw[4]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));         //List<int>
            m_AttrList.Add(int.Parse(raw[6]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));         //List<int>
            m_AttrList.Add(int.Parse(raw[8]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[9]));         //List<int>
            m_AttrList.Add(int.Parse(raw[10]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[11]));         //List<int>

            mIsInit = true;
            // Drops the raw row after parsing, so it is used at most once.
            dataRow = string.Empty;
        }
        
    }
}
