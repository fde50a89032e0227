/*
 * Holds one tab-separated row of the BaiWanHaoLi table: a type, a character level, a display item
 * and two reward item/count pairs. Load parses everything at once, or, when
 * DataProvider.IsDelayLoad is set, only the leading ID, keeping the text. The first getter call
 * other than Id then triggers Init, which finishes the parse and releases the text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_BaiWanHaoLi : IDataUnit
    {
        private int m_Id;
        //类型
        private int m_type;
        //等级
        private int m_charLv;
        //展示物品
        private int m_RewardShowItemId;
        //奖励ID列表
        private List<int> m_RewardItemIdList = new List<int>();
        //奖励数量列表
        private List<int> m_RewardItemNumList = new List<int>();
        private bool mIsInit;
        private string dataRow = string.Empty;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        //类型
        public int type
        {
            get { if(!mIsInit){Init();} return m_type; }
            set { m_type = value; }
        }
        //等级
        public int charLv
        {
            get { if(!mIsInit){Init();} return m_charLv; }
            set { m_charLv = value; }
        }
        //展示物品
        public int RewardShowItemId
        {
            get { if(!mIsInit){Init();} return m_RewardShowItemId; }
            set { m_RewardShowItemId = value; }
        }
        //奖励ID列表
        public List<int> RewardItemIdList { get {if(!mIsInit){Init();} return m_RewardItemIdList; }
            set { m_RewardItemIdList = value; } }
        //奖励数量列表
        public List<int> RewardItemNumList { get {if(!mIsInit){Init();} return m_RewardItemNumList; }
            set { m_RewardItemNumList = value; } }
        public void Load(string dataRow)
        {
            // The ID is the substring before the first tab, so "42\t1\t..." gives 42. A row
            // without a tab throws.
            if(DataProvider.IsDelayLoad){ this.dataRow = dataRow; m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); return; } { }
            string[] items = dataRow.Split('\t');
           
            m_Id = int.Parse(items[0]);
            m_type = int.Parse(items[1]);
            m_charLv = int.Parse(items[2]);
            m_RewardShowItemId = int.Parse(items[3]);
            // Columns 4 to 7 alternate id, count, id, count. So "9001\t2\t9002\t5" yields ids
            // [9001, 9002] and counts [2, 5], matched by index.
            m_RewardItemIdList.Add(int.Parse(items[4]));
            m_RewardItemNumList.Add(int.Parse(items[5]));
            m_RewardItemIdList.Add(int.Parse(items[6]));
            m_RewardItemNumList.Add(int.Parse(items[7]));
            // The row needs at least eight columns, all integers, for this line to be reached.
            mIsInit = true;
        } 
    	public int GetId()
    	{
    	    return Id;
    	}  	
        /// <summary>
        /// Runs only while mIsInit is false. A second run would append the two reward pairs again,
        /// so the flag set here must stay.
        /// </summary>
        private void Init()
        {
            string[] items = dataRow.Split('\t');
           	 
            m_type = int.Parse(items[1]);
            m_charLv = int.Parse(items[2]);
            m_RewardShowItemId = int.Parse(items[3]);
            m_RewardItemIdList.Add(int.Parse(items[4]));
            m_RewardItemNumList.Add(int.Parse(items[5]));
            m_RewardItemIdList.Add(int.Parse(items[6]));
            m_RewardItemNumList.Add(int.Parse(items[7]));
            mIsInit = true;
            dataRow = string.Empty;
        }    }
}
