/*
 * Holds one row of a skill level table, a 21-column tab-separated line that is parsed at once or
 * on first access. Load either fills all fields or, when DataProvider.IsDelayLoad is true, stores
 * the line and parses only the id from its first field. Every getter except ID calls Init while
 * mIsInit is false, and Init parses the remaining columns, sets the flag and clears the stored
 * line. Two logic entries are read with four parameters each into parallel lists.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Needs at least 21 fields (indexes 0 to 20); a shorter line throws IndexOutOfRangeException
    /// on its first parse, and extra fields are ignored.
    /// </summary>
    public class Tab_SkillLevel : IDataUnit
    {
        private bool mIsInit;
        private int m_ID;
        public int ID
        {
            // ID is read without the Init check because delayed Load has already parsed it, so
            // GetId never forces a full parse.
            get { return m_ID; }
            set { this.m_ID = value; }
        }
        private int m_Level;
        public int Level
        {
            get {if (!mIsInit){Init();}  return m_Level; }
            set { this.m_Level = value; }
        }
        private int m_LevelLimit;
        public int LevelLimit
        {
            get {if (!mIsInit){Init();}  return m_LevelLimit; }
            set { this.m_LevelLimit = value; }
        }
        private int m_GoldType;
        public int GoldType
        {
            get {if (!mIsInit){Init();}  return m_GoldType; }
            set { this.m_GoldType = value; }
        }
        private int m_PayGold;
        public int PayGold
        {
            get {if (!mIsInit){Init();}  return m_PayGold; }
            set { this.m_PayGold = value; }
        }
        private int m_ItemID;
        public int ItemID
        {
            get {if (!mIsInit){Init();}  return m_ItemID; }
            set { this.m_ItemID = value; }
        }
        private int m_PayItem;
        public int PayItem
        {
            get {if (!mIsInit){Init();}  return m_PayItem; }
            set { this.m_PayItem = value; }
        }
        private int m_NextLevel;
        public int NextLevel
        {
            get {if (!mIsInit){Init();}  return m_NextLevel; }
            set { this.m_NextLevel = value; }
        }
        private int m_AdvancedExp;
        public int AdvancedExp
        {
            get {if (!mIsInit){Init();}  return m_AdvancedExp; }
            set { this.m_AdvancedExp = value; }
        }
        private int m_BattlePower;
        public int BattlePower
        {
            get {if (!mIsInit){Init();}  return m_BattlePower; }
            set { this.m_BattlePower = value; }
        }
        /// <summary>
        /// LogicList receives column 10 and then column 15, so LogicList[0] goes with
        /// LogicOneParamList (columns 11 to 14) and LogicList[1] with LogicTowParamList (columns 16
        /// to 19). For example, with 3 in column 10 and 7 in column 15, LogicList is [3, 7].
        /// </summary>
        private List<int> m_LogicList = new List<int>();
        public List<int> LogicList
        {
            get {if (!mIsInit){Init();}  return m_LogicList; }
            set { this.m_LogicList = value; }
        }
        private List<int> m_LogicOneParamList = new List<int>();
        public List<int> LogicOneParamList
        {
            get {if (!mIsInit){Init();}  return m_LogicOneParamList; }
            set { this.m_LogicOneParamList = value; }
        }
        private List<int> m_LogicTowParamList = new List<int>();
        public List<int> LogicTowParamList
        {
            get {if (!mIsInit){Init();}  return m_LogicTowParamList; }
            set { this.m_LogicTowParamList = value; }
        }
        private string m_LevelUpDesc;
        public string LevelUpDesc
        {
            get {if (!mIsInit){Init();}  return m_LevelUpDesc; }
            set { this.m_LevelUpDesc = value; }
        }
        /// <summary>
        /// Raw line kept between a delayed Load and the first getter; it is empty otherwise and
        /// after Init.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load (string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow=dataRow;
                // The text before the first tab is the id; a line without a tab makes Substring
                // throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] param = dataRow.Split('\t');
            m_ID = int.Parse(param[0]);
            m_Level = int.Parse(param[1]);
            m_LevelLimit = int.Parse(param[2]);
            m_GoldType = int.Parse(param[3]);
            m_PayGold = int.Parse(param[4]);
            m_ItemID = int.Parse(param[5]);
            m_PayItem = int.Parse(param[6]);
            m_NextLevel = int.Parse(param[7]);
            m_AdvancedExp = int.Parse(param[8]);
            m_BattlePower = int.Parse(param[9]);
            // The order of the Add calls fixes the list positions, so reordering them changes
            // which column each index holds; a second Load on the same instance appends after the
            // existing entries.
            m_LogicList.Add(int.Parse(param[10]));
            m_LogicOneParamList.Add(int.Parse(param[11]));
            m_LogicOneParamList.Add(int.Parse(param[12]));
            m_LogicOneParamList.Add(int.Parse(param[13]));
            m_LogicOneParamList.Add(int.Parse(param[14]));
            m_LogicList.Add(int.Parse(param[15]));
            m_LogicTowParamList.Add(int.Parse(param[16]));
            m_LogicTowParamList.Add(int.Parse(param[17]));
            m_LogicTowParamList.Add(int.Parse(param[18]));
            m_LogicTowParamList.Add(int.Parse(param[19]));
            m_LevelUpDesc = param[20];
            mIsInit = true;
        }
        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Uses the same column mapping as Load's immediate branch, minus the id, so both must
        /// change together. A failure part way leaves mIsInit false, and the next getter then
        /// parses again on top of list values already appended.
        /// </summary>
        private void Init()
        {
            string[] param = dataRow.Split('\t');
            m_Level = int.Parse(param[1]);
            m_LevelLimit = int.Parse(param[2]);
            m_GoldType = int.Parse(param[3]);
            m_PayGold = int.Parse(param[4]);
            m_ItemID = int.Parse(param[5]);
            m_PayItem = int.Parse(param[6]);
            m_NextLevel = int.Parse(param[7]);
            m_AdvancedExp = int.Parse(param[8]);
            m_BattlePower = int.Parse(param[9]);
            m_LogicList.Add(int.Parse(param[10]));
            m_LogicOneParamList.Add(int.Parse(param[11]));
            m_LogicOneParamList.Add(int.Parse(param[12]));
            m_LogicOneParamList.Add(int.Parse(param[13]));
            m_LogicOneParamList.Add(int.Parse(param[14]));
            m_LogicList.Add(int.Parse(param[15]));
            m_LogicTowParamList.Add(int.Parse(param[16]));
            m_LogicTowParamList.Add(int.Parse(param[17]));
            m_LogicTowParamList.Add(int.Parse(param[18]));
            m_LogicTowParamList.Add(int.Parse(param[19]));
            m_LevelUpDesc = param[20];
            mIsInit = true;
            // Drops the stored line after parsing; mIsInit keeps Init from running on the empty
            // string.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_SkillLevel&gt; with no members of its own.
    /// </summary>
    public class Tab_SkillLevelProvider : DataInstance<Tab_SkillLevel>
    {
    }
}
