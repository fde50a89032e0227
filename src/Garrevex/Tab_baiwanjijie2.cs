/*
 * Holds one tab-separated row with the same 29-column layout as Tab_baiwanjijie: resource id, six
 * items, one cap, six names, six UI ids, six time ids, combat and countdown. With
 * DataProvider.IsDelayLoad set, Load keeps the text and parses only the ID; otherwise it parses
 * everything. The first read of a property other than ID makes Init parse the kept text, set
 * mIsInit and clear the text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_baiwanjijie2 : IDataUnit
    {
        //id
        private int m_ID;
        //资源
        private int m_ResPath;
        //物品
        private List<int> m_ItemIdList = new List<int>();
        //上限值
        private List<int> m_MaxIiemList = new List<int>();
        //名字
        private List<string> m_NameIdList = new List<string>();
        //UI显示ID
        private List<int> m_UiInfoIdList = new List<int>();
        //时间ID
        private List<int> m_ParamIdList = new List<int>();
        //战力
        private int m_Combat;
        //倒计时
        private int m_ParmSec;
        /// <summary>
        /// Set by the eager branch of Load or by Init. It stops Init from running again and
        /// appending duplicate list entries.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;
        //id
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        //资源
        public int ResPath
        {
            get { if(!mIsInit){Init();} return m_ResPath; }
            set { m_ResPath = value; }
        }
        //物品
        public List<int> ItemIdList { get {if(!mIsInit){Init();} return m_ItemIdList; }
            set { m_ItemIdList = value; } }
        //上限值
        public List<int> MaxIiemList { get {if(!mIsInit){Init();} return m_MaxIiemList; }
            set { m_MaxIiemList = value; } }
        //名字
        public List<string> NameIdList { get {if(!mIsInit){Init();} return m_NameIdList; }
            set { m_NameIdList = value; } }
        //UI显示ID
        public List<int> UiInfoIdList { get {if(!mIsInit){Init();} return m_UiInfoIdList; }
            set { m_UiInfoIdList = value; } }
        //时间ID
        public List<int> ParamIdList { get {if(!mIsInit){Init();} return m_ParamIdList; }
            set { m_ParamIdList = value; } }
        //战力
        public int Combat
        {
            get { if(!mIsInit){Init();} return m_Combat; }
            set { m_Combat = value; }
        }
        //倒计时
        public int ParmSec
        {
            get { if(!mIsInit){Init();} return m_ParmSec; }
            set { m_ParmSec = value; }
        }
        public void Load(string dataRow)
        {
            // The ID is taken from the text before the first tab; "15\t..." gives 15. A row
            // without a tab makes Substring throw.
            if(DataProvider.IsDelayLoad){ this.dataRow = dataRow; m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); return; } { }
            string[] items = dataRow.Split('\t');
           
            m_ID = int.Parse(items[0]);
            m_ResPath = int.Parse(items[1]);
            // Each six-entry group reads consecutive columns, so entry k of ItemIdList,
            // NameIdList, UiInfoIdList and ParamIdList comes from columns 2+k, 9+k, 15+k and 21+k
            // respectively.
            m_ItemIdList.Add(int.Parse(items[2]));
            m_ItemIdList.Add(int.Parse(items[3]));
            m_ItemIdList.Add(int.Parse(items[4]));
            m_ItemIdList.Add(int.Parse(items[5]));
            m_ItemIdList.Add(int.Parse(items[6]));
            m_ItemIdList.Add(int.Parse(items[7]));
            m_MaxIiemList.Add(int.Parse(items[8]));
            m_NameIdList.Add(items[9]);
            m_NameIdList.Add(items[10]);
            m_NameIdList.Add(items[11]);
            m_NameIdList.Add(items[12]);
            m_NameIdList.Add(items[13]);
            m_NameIdList.Add(items[14]);
            m_UiInfoIdList.Add(int.Parse(items[15]));
            m_UiInfoIdList.Add(int.Parse(items[16]));
            m_UiInfoIdList.Add(int.Parse(items[17]));
            m_UiInfoIdList.Add(int.Parse(items[18]));
            m_UiInfoIdList.Add(int.Parse(items[19]));
            m_UiInfoIdList.Add(int.Parse(items[20]));
            m_ParamIdList.Add(int.Parse(items[21]));
            m_ParamIdList.Add(int.Parse(items[22]));
            m_ParamIdList.Add(int.Parse(items[23]));
            m_ParamIdList.Add(int.Parse(items[24]));
            m_ParamIdList.Add(int.Parse(items[25]));
            m_ParamIdList.Add(int.Parse(items[26]));
            m_Combat = int.Parse(items[27]);
            // This is the last column, 28, so rows shorter than 29 columns throw
            // IndexOutOfRangeException before mIsInit is set.
            m_ParmSec = int.Parse(items[28]);
            mIsInit = true;
        } 
    	public int GetId()
    	{
    	    return ID;
    	}  	
        /// <summary>
        /// Parses the text saved by the delayed Load with the same column map, skipping the ID.
        /// </summary>
        private void Init()
        {
            string[] items = dataRow.Split('\t');
           	 
            m_ResPath = int.Parse(items[1]);
            m_ItemIdList.Add(int.Parse(items[2]));
            m_ItemIdList.Add(int.Parse(items[3]));
            m_ItemIdList.Add(int.Parse(items[4]));
            m_ItemIdList.Add(int.Parse(items[5]));
            m_ItemIdList.Add(int.Parse(items[6]));
            m_ItemIdList.Add(int.Parse(items[7]));
            m_MaxIiemList.Add(int.Parse(items[8]));
            m_NameIdList.Add(items[9]);
            m_NameIdList.Add(items[10]);
            m_NameIdList.Add(items[11]);
            m_NameIdList.Add(items[12]);
            m_NameIdList.Add(items[13]);
            m_NameIdList.Add(items[14]);
            m_UiInfoIdList.Add(int.Parse(items[15]));
            m_UiInfoIdList.Add(int.Parse(items[16]));
            m_UiInfoIdList.Add(int.Parse(items[17]));
            m_UiInfoIdList.Add(int.Parse(items[18]));
            m_UiInfoIdList.Add(int.Parse(items[19]));
            m_UiInfoIdList.Add(int.Parse(items[20]));
            m_ParamIdList.Add(int.Parse(items[21]));
            m_ParamIdList.Add(int.Parse(items[22]));
            m_ParamIdList.Add(int.Parse(items[23]));
            m_ParamIdList.Add(int.Parse(items[24]));
            m_ParamIdList.Add(int.Parse(items[25]));
            m_ParamIdList.Add(int.Parse(items[26]));
            m_Combat = int.Parse(items[27]);
            m_ParmSec = int.Parse(items[28]);
            mIsInit = true;
            dataRow = string.Empty;
        }    }
}
