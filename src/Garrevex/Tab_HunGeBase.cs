/*
 * Holds one row of a tab-separated config table and exposes its columns as properties. Load either
 * parses every column at once or, when DataProvider.IsDelayLoad is set, parses only the leading ID
 * and keeps the raw row. In the delayed case, the first getter that needs any other column calls
 * Init, which parses the kept row, sets mIsInit and drops the row text. Only ID is available
 * without that parse, so GetId never triggers it. Load must run before any getter other than ID,
 * because Init reads the kept row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 魂魄配置表
    /// </summary>
	public class Tab_HunGeBase : IDataUnit
	{
        private int m_ID;
        private string m_Name;
        /// <summary>
        /// Index i of m_AttrIdList pairs with index i of m_AttrValueList. Each parse adds three
        /// entries to each list: ids from columns 2–4 and values from columns 5–7.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        /// <summary>
        /// A long, so the required experience may exceed the int limit of 2,147,483,647. long.Parse
        /// still throws OverflowException past the long range.
        /// </summary>
        private long m_NeedExp;
        private int m_NeedItemId;
        private int m_NeedItemCount;
        /// <summary>
        /// Becomes true once the whole row has been parsed, by either path. Getters test it to
        /// decide whether Init must run first.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// The unparsed row kept under delayed loading. Init clears it once it has been used.
        /// </summary>
        string dataRow = string.Empty;

        /// <summary>
		/// 魂魄Id
		/// </summary>
		public int ID
		{
            // No Init check is needed here because Load sets m_ID in both loading modes.
            get { return m_ID; }
            set { this.m_ID = value; }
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
            // Setters only store the field and leave mIsInit unchanged. Under delayed loading, a
            // later getter therefore still runs Init, which reassigns this field from the kept
            // row.
            set { this.m_Name = value; }
        }

        /// <summary>
		/// 属性Id列表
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
		/// 属性Value列表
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
		/// 所需经验
		/// </summary>
		public long NeedExp
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NeedExp;
            }
            set { this.m_NeedExp = value; }
        }

        /// <summary>
		/// 所需消耗宝石Id
		/// </summary>
		public int NeedItemId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NeedItemId;
            }
            set { this.m_NeedItemId = value; }
        }

        /// <summary>
		/// 所需消耗宝石数量
		/// </summary>
		public int NeedItemCount
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                } 
                return m_NeedItemCount;
            }
            set { this.m_NeedItemCount = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab: "12\tName\t..." yields 12. A row with
                // no tab makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path needs at least 11 columns. Fewer raise IndexOutOfRangeException, and
            // a non-numeric or empty numeric cell makes int.Parse throw FormatException.
            string[] raw = dataRow.Split('\t');

            m_ID = int.Parse(raw[0]);            //int
            m_Name = raw[1];            //string
            // Columns 2 and 5 land at index 0 of their lists, so AttrIdList[0] is paired with
            // AttrValueList[0].
            m_AttrIdList.Add(int.Parse(raw[2]));           //List<int>
            m_AttrIdList.Add(int.Parse(raw[3]));           //List<int>
            m_AttrIdList.Add(int.Parse(raw[4]));           //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[6]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));          //List<int>
            m_NeedExp = long.Parse(raw[8]);        //long
            m_NeedItemId = int.Parse(raw[9]);        //int
            m_NeedItemCount = int.Parse(raw[10]);        //int
            // Marks the row as parsed so no getter ever calls Init, which on this path would find
            // dataRow empty.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        void Init()
        {
            // Uses the same column layout as the eager branch of Load but skips column 0, which
            // Load has already parsed.
            string[] raw = dataRow.Split('\t');

            m_Name = raw[1]; //string
            m_AttrIdList.Add(int.Parse(raw[2]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[3]));          //List<int>
            m_AttrIdList.Add(int.Parse(raw[4]));          //List<int>
            m_AttrValueList.Add(int.Parse(raw[5]));         //List<int>
            m_AttrValueList.Add(int.Parse(raw[6]));         //List<int>
            m_AttrValueList.Add(int.Parse(raw[7]));         //List<int>
            m_NeedExp = long.Parse(raw[8]); //long
            m_NeedItemId = int.Parse(raw[9]); //int
            m_NeedItemCount = int.Parse(raw[10]); //int

            mIsInit = true;
            // Releases the row text. From here on, mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }
        
    }
}
