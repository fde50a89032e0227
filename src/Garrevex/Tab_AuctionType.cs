/*
 * Holds one tab-separated row of the auction type table: an ID, name, icon, show-order flag, sect
 * id, component id and a 25-entry order list. Load must run first. When DataProvider.IsDelayLoad
 * is set it keeps the raw row and parses only the leading ID; otherwise it parses every column at
 * once. In delayed mode, the first read of any property other than ID calls Init. Init parses the
 * kept row, sets mIsInit and empties the stored text, so later reads return the cached fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_AuctionType : IDataUnit
    {
        //环编号
        private int m_ID;
        /// <summary>
        /// 类型名称
        /// </summary>
        private string m_Name;
        private int m_Icon;
        /// <summary>
        /// 是否展示排序
        /// </summary>
        private bool m_IsShowOrder;
        /// <summary>
        /// 门派Id，0为不区分
        /// </summary>
        private int m_Menpai;
        /// <summary>
        /// 组件对应的ID
        /// </summary>
        private int m_Component;
        /// <summary>
        /// Becomes true once every column has been parsed, either by the eager branch of Load or by
        /// Init; each getter except ID tests it first.
        /// </summary>
        private bool mIsInit;
        private List<int> m_OrderList = new List<int>();
        /// <summary>
        /// The raw row is kept only between a delayed Load and the first Init, which resets it to
        /// empty.
        /// </summary>
        private string dataRow = string.Empty;
        //环编号
        public int ID
        {
            // No Init check is needed here, because Load fills the ID in both modes; GetId relies
            // on this to key the row without parsing the rest.
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string Name
        {
            get { if(!mIsInit){Init();} return m_Name; }
            set { m_Name = value; }
        }
        public int Icon
        {
            get { if(!mIsInit){Init();} return m_Icon; }
            set { m_Icon = value; }
        }
        /// <summary>
        /// 是否展示排序
        /// </summary>
        public bool IsShowOrder
        {
            get { if(!mIsInit){Init();} return m_IsShowOrder; }
            set { m_IsShowOrder = value; }
        }
        /// <summary>
        /// 门派Id，0为不区分
        /// </summary>
        public int Menpai
        {
            get { if(!mIsInit){Init();} return m_Menpai; }
            set { m_Menpai = value; }
        }
        /// <summary>
        /// 组件对应的ID
        /// </summary>
        public int Component
        {
            get { if(!mIsInit){Init();} return m_Component; }
            set { m_Component = value; }
        }
        /// <summary>
        /// 顺序列表
        /// </summary>
        public List<int> OrderList { get {if(!mIsInit){Init();} return m_OrderList; }
            set { m_OrderList = value; } }
        public void Load(string dataRow)
        {
            // On the delayed path, the ID is the text before the first tab. For example, the row
            // "7\tSword\t..." gives IndexOf = 1 and Substring(0, 1) = "7". A row with no tab makes
            // IndexOf return -1, and Substring then throws.
            if(DataProvider.IsDelayLoad){ this.dataRow = dataRow; m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); return; } { }
            string[] items = dataRow.Split('\t');
           
            m_ID = int.Parse(items[0]);
            m_Name = items[1];
            m_Icon = int.Parse(items[2]);
            // The match ignores case, so "true" and "True" both give true. Any other text, "1"
            // included, gives false.
            m_IsShowOrder = items[3].ToUpper().Equals("TRUE") ? true : false;
            m_Menpai = int.Parse(items[4]);
            m_Component = int.Parse(items[5]);
            // The row needs at least 31 columns. A shorter row throws IndexOutOfRangeException,
            // and an empty or non-numeric cell makes int.Parse throw FormatException.
            m_OrderList.Add(int.Parse(items[6]));
            m_OrderList.Add(int.Parse(items[7]));
            m_OrderList.Add(int.Parse(items[8]));
            m_OrderList.Add(int.Parse(items[9]));
            m_OrderList.Add(int.Parse(items[10]));
            m_OrderList.Add(int.Parse(items[11]));
            m_OrderList.Add(int.Parse(items[12]));
            m_OrderList.Add(int.Parse(items[13]));
            m_OrderList.Add(int.Parse(items[14]));
            m_OrderList.Add(int.Parse(items[15]));
            m_OrderList.Add(int.Parse(items[16]));
            m_OrderList.Add(int.Parse(items[17]));
            m_OrderList.Add(int.Parse(items[18]));
            m_OrderList.Add(int.Parse(items[19]));
            m_OrderList.Add(int.Parse(items[20]));
            m_OrderList.Add(int.Parse(items[21]));
            m_OrderList.Add(int.Parse(items[22]));
            m_OrderList.Add(int.Parse(items[23]));
            m_OrderList.Add(int.Parse(items[24]));
            m_OrderList.Add(int.Parse(items[25]));
            m_OrderList.Add(int.Parse(items[26]));
            m_OrderList.Add(int.Parse(items[27]));
            m_OrderList.Add(int.Parse(items[28]));
            m_OrderList.Add(int.Parse(items[29]));
            m_OrderList.Add(int.Parse(items[30]));
            mIsInit = true;
        } 
    	public int GetId()
    	{
    	    return ID;
    	}  	
        /// <summary>
        /// Uses the same column mapping as the eager branch of Load, minus column 0. It appends to
        /// m_OrderList, so it must run only once; the mIsInit checks in the getters see to that.
        /// </summary>
        private void Init()
        {
            string[] items = dataRow.Split('\t');
           	 
            m_Name = items[1];
            m_Icon = int.Parse(items[2]);
            m_IsShowOrder = items[3].ToUpper().Equals("TRUE") ? true : false;
            m_Menpai = int.Parse(items[4]);
            m_Component = int.Parse(items[5]);
            m_OrderList.Add(int.Parse(items[6]));
            m_OrderList.Add(int.Parse(items[7]));
            m_OrderList.Add(int.Parse(items[8]));
            m_OrderList.Add(int.Parse(items[9]));
            m_OrderList.Add(int.Parse(items[10]));
            m_OrderList.Add(int.Parse(items[11]));
            m_OrderList.Add(int.Parse(items[12]));
            m_OrderList.Add(int.Parse(items[13]));
            m_OrderList.Add(int.Parse(items[14]));
            m_OrderList.Add(int.Parse(items[15]));
            m_OrderList.Add(int.Parse(items[16]));
            m_OrderList.Add(int.Parse(items[17]));
            m_OrderList.Add(int.Parse(items[18]));
            m_OrderList.Add(int.Parse(items[19]));
            m_OrderList.Add(int.Parse(items[20]));
            m_OrderList.Add(int.Parse(items[21]));
            m_OrderList.Add(int.Parse(items[22]));
            m_OrderList.Add(int.Parse(items[23]));
            m_OrderList.Add(int.Parse(items[24]));
            m_OrderList.Add(int.Parse(items[25]));
            m_OrderList.Add(int.Parse(items[26]));
            m_OrderList.Add(int.Parse(items[27]));
            m_OrderList.Add(int.Parse(items[28]));
            m_OrderList.Add(int.Parse(items[29]));
            m_OrderList.Add(int.Parse(items[30]));
            mIsInit = true;
            // Drops the raw text, leaving the parsed fields as the only copy of the row.
            dataRow = string.Empty;
        }    }
}
