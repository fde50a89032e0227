/*
 * Parses one tab-separated row into an ID, six integer fields from columns 1 to 6 and a five-entry
 * ItemIdList from columns 7 to 11. Load parses everything immediately unless
 * DataProvider.IsDelayLoad is true. In that case it keeps the row and reads only the ID, and the
 * first lazy getter calls Init, which parses the rest and clears the row. The provider class ties
 * the type to DataInstance.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;


    public class  Tab_ShenWangLiLian: IDataUnit
    {
        private int m_ID;
        private int m_DicStrId;
        private int m_GoalType;
        private int m_GoalNum;
        private int m_RewaredId;
        private int m_RewaredNum;
        private int m_RewardItemId;
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public int DicStrId{ get{if (!mIsInit) Init(); return m_DicStrId;} set { m_DicStrId=value;} }
        public int GoalType{ get{if (!mIsInit) Init(); return m_GoalType;} set { m_GoalType=value;} }
        public int GoalNum{ get{if (!mIsInit) Init(); return m_GoalNum;} set { m_GoalNum=value;} }
        public int RewaredId{ get{if (!mIsInit) Init(); return m_RewaredId;} set { m_RewaredId=value;} }
        public int RewaredNum{ get{if (!mIsInit) Init(); return m_RewaredNum;} set { m_RewaredNum=value;} }
        public int RewardItemId{ get{if (!mIsInit) Init(); return m_RewardItemId;} set { m_RewardItemId=value;} }
        private List< int> m_ItemIdList = new List< int>();
        /// <summary>
        /// The setter replaces the list but does not mark the row parsed, so in delay mode a later
        /// getter still runs Init and appends five items to the assigned list.
        /// </summary>
        public List< int> ItemIdList{ get{if (!mIsInit) Init(); return m_ItemIdList;} set { m_ItemIdList=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_DicStrId = int.Parse(fields[1]);
            m_GoalType = int.Parse(fields[2]);
            m_GoalNum = int.Parse(fields[3]);
            m_RewaredId = int.Parse(fields[4]);
            m_RewaredNum = int.Parse(fields[5]);
            m_RewardItemId = int.Parse(fields[6]);
            // Columns 7 to 11 are appended in order, so ItemIdList[0] is column 7 and
            // ItemIdList[4] is column 11; a zero in a column is still added.
            m_ItemIdList.Add(int.Parse(fields[7]));
            m_ItemIdList.Add(int.Parse(fields[8]));
            m_ItemIdList.Add(int.Parse(fields[9]));
            m_ItemIdList.Add(int.Parse(fields[10]));
            m_ItemIdList.Add(int.Parse(fields[11]));
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // Mirrors the eager branch of Load except for column 0, so any change to the column
            // layout must be made in both places.
            string[] fields =  dataRow.Split('\t');
            m_DicStrId = int.Parse(fields[1]);
            m_GoalType = int.Parse(fields[2]);
            m_GoalNum = int.Parse(fields[3]);
            m_RewaredId = int.Parse(fields[4]);
            m_RewaredNum = int.Parse(fields[5]);
            m_RewardItemId = int.Parse(fields[6]);
            m_ItemIdList.Add(int.Parse(fields[7]));
            m_ItemIdList.Add(int.Parse(fields[8]));
            m_ItemIdList.Add(int.Parse(fields[9]));
            m_ItemIdList.Add(int.Parse(fields[10]));
            m_ItemIdList.Add(int.Parse(fields[11]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenWangLiLianProvider : DataInstance<Tab_ShenWangLiLian>
    {
        public Tab_ShenWangLiLianProvider ()
        {
        }
    }
}
