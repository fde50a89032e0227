/*
 * Holds one tab-separated row mapping an ID to a name and a passive skill id. Load parses all
 * three columns, or, when DataProvider.IsDelayLoad is set, parses just the ID and keeps the row
 * until Name or PassiveSkillID is first read. At that point Init parses the row, sets mIsInit and
 * clears it.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将之灵静态表
    /// </summary>
	public class Tab_HunJiangJiBanSkill : IDataUnit
	{
        private int m_ID;
        private string m_Name;
        private int m_PassiveSkillID;
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
            // Set by Load in both modes, so it needs no Init.
            get { return m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
	 	/// 名称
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
		/// 被动技能ID
		/// </summary>
		public int PassiveSkillID
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_PassiveSkillID;
            }
            set { this.m_PassiveSkillID = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads up to the first tab. A row with no tab throws in Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least three columns, with columns 0 and 2 numeric.
            string[] raw = dataRow.Split('\t');

            m_ID = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            m_PassiveSkillID = int.Parse(raw[2]);        //int
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Parses columns 1 and 2 of the kept row. Column 0 was handled by Load.
        /// </summary>
        void Init()
        {
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_PassiveSkillID = int.Parse(raw[2]); //int

            mIsInit = true;
            // Empties the row after use. mIsInit prevents a second parse.
            dataRow = string.Empty;
        }
        
    }
}
