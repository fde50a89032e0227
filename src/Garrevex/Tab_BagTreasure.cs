/*
 * Holds one tab-separated row of the bag treasure table: bag type, two type parameters, a bound
 * flag, a limit type with VIP and level limits, and seven item-id/count pairs. Load parses the
 * whole row, unless DataProvider.IsDelayLoad is set; then it keeps the text and parses only the
 * ID. Getters other than ID call Init on first use to parse the kept text, mark the row
 * initialised and discard the text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_BagTreasure : IDataUnit
    {
        //Id
        private int m_ID;
        ///背包类型
        private int m_BagType;
        //背包类型参数
        private List<int> m_ParamList = new List<int>();
        ///绑定类型 1 绑定 2 非绑定
        private bool m_IsBanding;
        ///等级或VIP限制 0 为不开启 1 等级  2 VIP
        private int m_LimitType;
        ///VIP限制等级 VIP需求等级 无该限制不填
        private int m_VipLimit;
        ///玩家等级限制 无该限制不填
        private int m_LevelLimit;
        //商品id
        private List<int> m_ItemList = new List<int>();
        //数量
        private List<int> m_ItemNumList = new List<int>();
        /// <summary>
        /// Set by the eager branch of Load or by Init. The getters use it to make Init run at most
        /// once, which matters because Init appends to the three lists.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;
        //Id
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        ///背包类型
        public int BagType
        {
            get { if(!mIsInit){Init();} return m_BagType; }
            set { m_BagType = value; }
        }
        //背包类型参数
        public List<int> ParamList { get {if(!mIsInit){Init();} return m_ParamList; }
            set { m_ParamList = value; } }
        ///绑定类型 1 绑定 2 非绑定
        public bool IsBanding
        {
            get { if(!mIsInit){Init();} return m_IsBanding; }
            set { m_IsBanding = value; }
        }
        ///等级或VIP限制 0 为不开启 1 等级  2 VIP
        public int LimitType
        {
            get { if(!mIsInit){Init();} return m_LimitType; }
            set { m_LimitType = value; }
        }
        ///VIP限制等级 VIP需求等级 无该限制不填
        public int VipLimit
        {
            get { if(!mIsInit){Init();} return m_VipLimit; }
            set { m_VipLimit = value; }
        }
        ///玩家等级限制 无该限制不填
        public int LevelLimit
        {
            get { if(!mIsInit){Init();} return m_LevelLimit; }
            set { m_LevelLimit = value; }
        }
        //商品id
        public List<int> ItemList { get {if(!mIsInit){Init();} return m_ItemList; }
            set { m_ItemList = value; } }
        //数量
        public List<int> ItemNumList { get {if(!mIsInit){Init();} return m_ItemNumList; }
            set { m_ItemNumList = value; } }
        public void Load(string dataRow)
        {
            // The delayed path reads the ID as the text before the first tab, e.g. "305\t2\t..."
            // gives 305. It throws if the row has no tab.
            if(DataProvider.IsDelayLoad){ this.dataRow = dataRow; m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); return; } { }
            string[] items = dataRow.Split('\t');
           
            m_ID = int.Parse(items[0]);
            m_BagType = int.Parse(items[1]);
            m_ParamList.Add(int.Parse(items[2]));
            m_ParamList.Add(int.Parse(items[3]));
            // Only "TRUE" in any letter case yields true. Numeric cells such as "1" or "2" yield
            // false.
            m_IsBanding = items[4].ToUpper().Equals("TRUE") ? true : false;
            m_LimitType = int.Parse(items[5]);
            m_VipLimit = int.Parse(items[6]);
            m_LevelLimit = int.Parse(items[7]);
            // The columns are read in alternating order to keep the pairs aligned. For example,
            // cells "101\t5\t102\t3" at columns 8 to 11 give ItemList [101, 102] and ItemNumList
            // [5, 3].
            m_ItemList.Add(int.Parse(items[8]));
            m_ItemNumList.Add(int.Parse(items[9]));
            m_ItemList.Add(int.Parse(items[10]));
            m_ItemNumList.Add(int.Parse(items[11]));
            m_ItemList.Add(int.Parse(items[12]));
            m_ItemNumList.Add(int.Parse(items[13]));
            m_ItemList.Add(int.Parse(items[14]));
            m_ItemNumList.Add(int.Parse(items[15]));
            m_ItemList.Add(int.Parse(items[16]));
            m_ItemNumList.Add(int.Parse(items[17]));
            m_ItemList.Add(int.Parse(items[18]));
            m_ItemNumList.Add(int.Parse(items[19]));
            m_ItemList.Add(int.Parse(items[20]));
            m_ItemNumList.Add(int.Parse(items[21]));
            // Reaching this point needs at least 22 columns, all numeric except column 4;
            // otherwise Split indexing or int.Parse throws before the flag is set.
            mIsInit = true;
        } 
    	public int GetId()
    	{
    	    return ID;
    	}  	
        /// <summary>
        /// Repeats Load's column mapping from column 1 onward on the stored row, then clears that
        /// row.
        /// </summary>
        private void Init()
        {
            string[] items = dataRow.Split('\t');
           	 
            m_BagType = int.Parse(items[1]);
            m_ParamList.Add(int.Parse(items[2]));
            m_ParamList.Add(int.Parse(items[3]));
            m_IsBanding = items[4].ToUpper().Equals("TRUE") ? true : false;
            m_LimitType = int.Parse(items[5]);
            m_VipLimit = int.Parse(items[6]);
            m_LevelLimit = int.Parse(items[7]);
            m_ItemList.Add(int.Parse(items[8]));
            m_ItemNumList.Add(int.Parse(items[9]));
            m_ItemList.Add(int.Parse(items[10]));
            m_ItemNumList.Add(int.Parse(items[11]));
            m_ItemList.Add(int.Parse(items[12]));
            m_ItemNumList.Add(int.Parse(items[13]));
            m_ItemList.Add(int.Parse(items[14]));
            m_ItemNumList.Add(int.Parse(items[15]));
            m_ItemList.Add(int.Parse(items[16]));
            m_ItemNumList.Add(int.Parse(items[17]));
            m_ItemList.Add(int.Parse(items[18]));
            m_ItemNumList.Add(int.Parse(items[19]));
            m_ItemList.Add(int.Parse(items[20]));
            m_ItemNumList.Add(int.Parse(items[21]));
            mIsInit = true;
            dataRow = string.Empty;
        }    }
}
