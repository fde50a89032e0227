/*
 * Holds one tab-separated row with a name, quality, item count, box id and tip text. Load parses
 * all six columns, or, when DataProvider.IsDelayLoad is set, only the leading Id, keeping the row
 * for later. The first read of any other property calls Init, which parses the kept row, sets
 * mIsInit and clears it.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将熔炼表
    /// </summary>
	public class Tab_HunJiangRongLian : IDataUnit
	{
        private int m_Id;
        private string m_Name;
        private int m_Quality;
        private int m_ItemCount;
        /// <summary>
        /// Read from column 4 as an integer.
        /// </summary>
        private int m_DroBoxId;
        /// <summary>
        /// Raw text from column 5, the last column. An empty cell gives an empty string.
        /// </summary>
        private string m_Tip;
        private bool mIsInit = false;
        string dataRow = string.Empty;

        /// <summary>
		/// ID
		/// </summary>
		public int Id
		{
            // Always parsed by Load, so it is read without Init.
            get { return m_Id; }
            set { this.m_Id = value; }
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
		/// 品阶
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
		/// 对应的宝箱ID
		/// </summary>
		public int DroBoxId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DroBoxId;
            }
            set { this.m_DroBoxId = value; }
        }

        /// <summary>
		/// 物品提示语
		/// </summary>
		public string Tip
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_Tip;
            }
            set { this.m_Tip = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the digits before the first tab. With no tab present, Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs at least six columns. Columns 0, 2, 3 and 4 must be integers.
            string[] raw = dataRow.Split('\t');

            m_Id = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            m_Quality = int.Parse(raw[2]);        //int
            m_ItemCount = int.Parse(raw[3]);        //int
            m_DroBoxId = int.Parse(raw[4]);        //int
            // Any tab inside the tip text would split it, so only the part before that tab is
            // kept.
            m_Tip = raw[5];            //string
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        void Init()
        {
            // Parses columns 1–5 of the kept row in the same order as Load.
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_Quality = int.Parse(raw[2]); //int
            m_ItemCount = int.Parse(raw[3]); //int
            m_DroBoxId = int.Parse(raw[4]); //int
            m_Tip = raw[5]; //string

            mIsInit = true;
            // Drops the row text. mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }
        
    }
}
