/*
 * Holds one tab-separated row describing an item: name, icon, quality, a component code, star
 * count, experience, three attribute pairs, price, acquisition id, reminder code, description and
 * a drop field. Load reads all 18 columns immediately. When DataProvider.IsDelayLoad is set, it
 * reads only the leading Id and stores the row. Every other getter checks mIsInit and, on first
 * access, calls Init to parse the stored row before returning its field. Init then clears the
 * stored row, so each row is parsed once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂将道具静态表
    /// </summary>
	public class Tab_HunJiangItemBase : IDataUnit
	{
        private int m_Id;
        private string m_Name;
        private string m_Icon;
        private int m_Quality;
        /// <summary>
        /// Parsed as a plain int. This class attaches no meaning to its values.
        /// </summary>
        private int m_Component;
        private int m_StarCount;
        /// <summary>
        /// An int here, so item experience is limited to the int range, unlike the long used for
        /// required experience in the soul table.
        /// </summary>
        private int m_Exp;
        /// <summary>
        /// Paired by index with m_AttrValueList. Ids come from columns 7, 9 and 11, and values from
        /// 8, 10 and 12, giving three pairs per row.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private int m_SellPrice;
        private int m_GetPathID;
        private int m_SystemRemind;
        /// <summary>
        /// The description and drop fields are copied as raw text with no parsing. An empty cell
        /// yields an empty string, not null.
        /// </summary>
        private string m_ItemDesc;
        private string m_DropModle;
        /// <summary>
        /// True once all columns are in the fields. Until then, each getter except Id defers to
        /// Init.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// The row text held between a delayed Load and the first Init. Init empties it afterwards.
        /// </summary>
        string dataRow = string.Empty;

        /// <summary>
		/// 道具ID
		/// </summary>
		public int Id
		{
            // Id is parsed by Load in both modes, so it skips the Init check.
            get { return m_Id; }
            set { this.m_Id = value; }
        }

        /// <summary>
		/// 道具名称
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
		/// 道具图标
		/// </summary>
		public string Icon
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { this.m_Icon = value; }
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
		/// 追放策略:1：拆碎 2：内丹 3：成长  4：功名  5：消耗 
		/// </summary>
		public int Component
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Component;
            }
            set { this.m_Component = value; }
        }

        /// <summary>
		/// 星级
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
		/// 道具经验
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
		/// 属性ID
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
		/// 道具出售价格
		/// </summary>
		public int SellPrice
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SellPrice;
            }
            set { this.m_SellPrice = value; }
        }

        /// <summary>
		/// 获得方式
		/// </summary>
		public int GetPathID
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GetPathID;
            }
            set { this.m_GetPathID = value; }
        }

        /// <summary>
		/// 提示
		/// </summary>
		public int SystemRemind
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SystemRemind;
            }
            set { this.m_SystemRemind = value; }
        }

        /// <summary>
		/// 道具描述
		/// </summary>
		public string ItemDesc
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemDesc;
            }
            set { this.m_ItemDesc = value; }
        }

        /// <summary>
		/// 掉落弹窗（注释）
		/// </summary>
		public string DropModle
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_DropModle;
            }
            set { this.m_DropModle = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the prefix before the first tab. A tab-free row makes IndexOf return -1,
                // and Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The full row needs at least 18 columns. Fewer cause IndexOutOfRangeException at the
            // first missing index.
            string[] raw = dataRow.Split('\t');

            m_Id = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            m_Icon = raw[2];            //string
            m_Quality = int.Parse(raw[3]);        //int
            // Component is column 4, between quality in column 3 and star count in column 5.
            m_Component = int.Parse(raw[4]);        //int
            m_StarCount = int.Parse(raw[5]);        //int
            m_Exp = int.Parse(raw[6]);        //int
            // Example: columns 7–12 holding "5\t100\t6\t50\t7\t0" give AttrIdList [5, 6, 7] and
            // AttrValueList [100, 50, 0].
            m_AttrIdList.Add(int.Parse(raw[7]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[8]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[9]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[10]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[11]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[12]));          //List<int>
            // Price, acquisition id and reminder sit in columns 13–15, after the attribute pairs,
            // and must all be integers.
            m_SellPrice = int.Parse(raw[13]);        //int
            m_GetPathID = int.Parse(raw[14]);        //int
            m_SystemRemind = int.Parse(raw[15]);        //int
            // The last two columns are strings. Any tabs inside them would shift the split and
            // misassign the fields.
            m_ItemDesc = raw[16];            //string
            m_DropModle = raw[17];            //string
            // Setting this means Init is never called for an eagerly loaded row.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        void Init()
        {
            // Mirrors the eager parse in Load, starting at column 1 because Load already parsed
            // the Id.
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_Icon = raw[2]; //string
            m_Quality = int.Parse(raw[3]); //int
            m_Component = int.Parse(raw[4]); //int
            m_StarCount = int.Parse(raw[5]); //int
            m_Exp = int.Parse(raw[6]); //int
            m_AttrIdList.Add(int.Parse(raw[7]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[8]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[9]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[10]));         //List<int>
            m_AttrIdList.Add(int.Parse(raw[11]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[12]));         //List<int>
            m_SellPrice = int.Parse(raw[13]); //int
            m_GetPathID = int.Parse(raw[14]); //int
            m_SystemRemind = int.Parse(raw[15]); //int
            m_ItemDesc = raw[16]; //string
            m_DropModle = raw[17]; //string

            mIsInit = true;
            // Clears the cached row once its columns are stored.
            dataRow = string.Empty;
        }
        
    }
}
