/*
 * Holds one tab-separated row for a bond: name, quality, two skill ids, seven member ids, and
 * three attribute ids followed by their three values. Load parses all 18 columns at once. When
 * DataProvider.IsDelayLoad is set, Load parses only the leading ID and keeps the row, and the
 * first read of any other property calls Init to finish parsing. Init sets mIsInit and clears the
 * kept row, so the parse happens at most once per delayed row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将羁绊静态基表
    /// </summary>
	public class Tab_HunJiangJiBanBase : IDataUnit
	{
        private int m_ID;
        private string m_Name;
        private int m_Quality;
        /// <summary>
        /// Always two entries, taken from columns 3 and 4.
        /// </summary>
        private List<int> m_SkillIDList = new List<int>();
        /// <summary>
        /// Always seven entries, taken from columns 5 to 11 in order. Every cell must be an
        /// integer, so an unused slot still needs a numeric value.
        /// </summary>
        private List<int> m_HunJiangIDList = new List<int>();
        /// <summary>
        /// Unlike the interleaved layouts in other tables, the three ids here are contiguous in
        /// columns 12–14, and their values follow in 15–17. Index i of each list still pairs.
        /// </summary>
        private List<int> m_ShangZhenAttrIdList = new List<int>();
        private List<int> m_ShangZhenAttrValList = new List<int>();
        /// <summary>
        /// Guards every getter except ID. True means all fields hold parsed values.
        /// </summary>
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// 羁绊ID
		/// </summary>
		public int ID
		{
            // Parsed by Load in both modes, so no Init call here.
            get { return m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
		/// 羁绊名字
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
		/// 羁绊激活过程，副将全部解锁变金色的时候，1品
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
		/// 被动Skill
		/// </summary>
		public List<int> SkillIDList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillIDList;
            }
            set { this.m_SkillIDList = value; }
        }

        /// <summary>
		/// 羁绊武将
		/// </summary>
		public List<int> HunJiangIDList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HunJiangIDList;
            }
            set { this.m_HunJiangIDList = value; }
        }

        /// <summary>
		/// 炼印数值加成属性Id
		/// </summary>
		public List<int> ShangZhenAttrIdList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShangZhenAttrIdList;
            }
            set { this.m_ShangZhenAttrIdList = value; }
        }

        /// <summary>
		/// 炼印数值加成属性值
		/// </summary>
		public List<int> ShangZhenAttrValList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_ShangZhenAttrValList;
            }
            set { this.m_ShangZhenAttrValList = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab. A tab-free row throws in Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least 18 columns. Any missing column throws IndexOutOfRangeException.
            string[] raw = dataRow.Split('\t');

            m_ID = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            m_Quality = int.Parse(raw[2]);        //int
            m_SkillIDList.Add(int.Parse(raw[3]));           //List<int>
            m_SkillIDList.Add(int.Parse(raw[4]));           //List<int>
            // Example: columns 5–11 "201\t202\t203\t0\t0\t0\t0" give HunJiangIDList [201, 202,
            // 203, 0, 0, 0, 0], zeros included.
            m_HunJiangIDList.Add(int.Parse(raw[5]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[6]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[7]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[8]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[9]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[10]));           //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[11]));           //List<int>
            // Example: columns 12–17 "1\t2\t3\t10\t20\t30" pair id 1 with 10, id 2 with 20 and id
            // 3 with 30.
            m_ShangZhenAttrIdList.Add(int.Parse(raw[12]));           //List<int>
            m_ShangZhenAttrIdList.Add(int.Parse(raw[13]));           //List<int>
            m_ShangZhenAttrIdList.Add(int.Parse(raw[14]));           //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[15]));          //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[16]));          //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[17]));          //List<int>
            // Prevents any later Init call for an eagerly loaded row.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        void Init()
        {
            // Repeats the eager column layout from column 1 onward.
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_Quality = int.Parse(raw[2]); //int
            m_SkillIDList.Add(int.Parse(raw[3]));          //List<int>
            m_SkillIDList.Add(int.Parse(raw[4]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[5]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[6]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[7]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[8]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[9]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[10]));          //List<int>
            m_HunJiangIDList.Add(int.Parse(raw[11]));          //List<int>
            m_ShangZhenAttrIdList.Add(int.Parse(raw[12]));          //List<int>
            m_ShangZhenAttrIdList.Add(int.Parse(raw[13]));          //List<int>
            m_ShangZhenAttrIdList.Add(int.Parse(raw[14]));          //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[15]));         //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[16]));         //List<int>
            m_ShangZhenAttrValList.Add(int.Parse(raw[17]));         //List<int>

            mIsInit = true;
            // Drops the kept row once its values are stored.
            dataRow = string.Empty;
        }
        
    }
}
