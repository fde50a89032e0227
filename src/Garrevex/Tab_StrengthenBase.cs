/*
 * Parses one 15-column tab-separated row into an ID, an icon string, several integers, a two-entry
 * parameter list and two parallel attribute lists. Load either parses every column immediately or,
 * when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the ID. The first read
 * of any other property then runs Init, which applies the same column mapping, marks the row
 * parsed and discards the stored text. The empty provider class gives DataInstance access to these
 * rows.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StrengthenBase : IDataUnit
    {
        private int m_ID;
        private int m_StrDictID;
        private string m_Icon;
        private int m_UseLogic;
        private int m_GoalNum;
        /// <summary>
        /// ParamList takes columns 5 and 6 in order, so ParamList[0] is column 5; parsing appends
        /// to it rather than replacing it.
        /// </summary>
        private List<int> m_ParamList = new List<int>();
        private int m_SortLevel;
        private int m_FunctionID;
        private int m_UIID;
        private int m_ActiveID;
        /// <summary>
        /// AttrIdList and AttrValueList are parallel: columns 11 and 12 form the first id/value
        /// pair and columns 13 and 14 the second, so index i of each list belongs together.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int StrDictID { get { if(!mIsInit){ Init(); } return m_StrDictID; } set { m_StrDictID = value; } }
        public string Icon { get { if(!mIsInit){ Init(); } return m_Icon; } set { m_Icon = value; } }
        public int UseLogic { get { if(!mIsInit){ Init(); } return m_UseLogic; } set { m_UseLogic = value; } }
        public int GoalNum { get { if(!mIsInit){ Init(); } return m_GoalNum; } set { m_GoalNum = value; } }
        public List<int> ParamList { get { if(!mIsInit){ Init(); } return m_ParamList; } set { m_ParamList = value; } }
        public int SortLevel { get { if(!mIsInit){ Init(); } return m_SortLevel; } set { m_SortLevel = value; } }
        public int FunctionID { get { if(!mIsInit){ Init(); } return m_FunctionID; } set { m_FunctionID = value; } }
        public int UIID { get { if(!mIsInit){ Init(); } return m_UIID; } set { m_UIID = value; } }
        public int ActiveID { get { if(!mIsInit){ Init(); } return m_ActiveID; } set { m_ActiveID = value; } }
        /// <summary>
        /// Getters hand out the stored list, so changes a caller makes to it persist in the row.
        /// </summary>
        public List<int> AttrIdList { get { if(!mIsInit){ Init(); } return m_AttrIdList; } set { m_AttrIdList = value; } }
        public List<int> AttrValueList { get { if(!mIsInit){ Init(); } return m_AttrValueList; } set { m_AttrValueList = value; } }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                m_ID =  int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }
            char[] split = {'\t'};
            // The eager path needs at least 15 columns; fewer throws IndexOutOfRangeException, and
            // any columns after index 14 are ignored.
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            m_StrDictID = int.Parse(rowArray[1]);
            // Icon is kept as raw text, an empty string when the column is empty.
            m_Icon = rowArray[2];
            m_UseLogic = int.Parse(rowArray[3]);
            m_GoalNum = int.Parse(rowArray[4]);
            m_ParamList.Add(int.Parse(rowArray[5]));
            m_ParamList.Add(int.Parse(rowArray[6]));
            m_SortLevel = int.Parse(rowArray[7]);
            m_FunctionID = int.Parse(rowArray[8]);
            m_UIID = int.Parse(rowArray[9]);
            m_ActiveID = int.Parse(rowArray[10]);
            m_AttrIdList.Add(int.Parse(rowArray[11]));
            m_AttrValueList.Add(int.Parse(rowArray[12]));
            m_AttrIdList.Add(int.Parse(rowArray[13]));
            m_AttrValueList.Add(int.Parse(rowArray[14]));
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_StrDictID = int.Parse(rowArray[1]);
            m_Icon = rowArray[2];
            m_UseLogic = int.Parse(rowArray[3]);
            m_GoalNum = int.Parse(rowArray[4]);
            m_ParamList.Add(int.Parse(rowArray[5]));
            m_ParamList.Add(int.Parse(rowArray[6]));
            m_SortLevel = int.Parse(rowArray[7]);
            m_FunctionID = int.Parse(rowArray[8]);
            m_UIID = int.Parse(rowArray[9]);
            m_ActiveID = int.Parse(rowArray[10]);
            m_AttrIdList.Add(int.Parse(rowArray[11]));
            m_AttrValueList.Add(int.Parse(rowArray[12]));
            m_AttrIdList.Add(int.Parse(rowArray[13]));
            m_AttrValueList.Add(int.Parse(rowArray[14]));
            mIsInit = true;
            // After this the raw row is gone, so Init has nothing left to parse; mIsInit, already
            // set, keeps the getters from calling it again.
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    public class Tab_StrengthenBaseProvider : DataInstance<Tab_StrengthenBase>
    {
    }
}
