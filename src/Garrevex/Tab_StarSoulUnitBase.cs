/*
 * Holds one row of a 52-column tab-separated table: strings for name and icons, many integer ids,
 * two flags and five fixed-length integer lists filled from consecutive columns. Load either
 * parses every column at once or, when DataProvider.IsDelayLoad is set, stores the raw row and
 * parses only the ID. The first read of any other property then calls Init, which repeats the same
 * column mapping, marks the row parsed and drops the stored text. Rows are reached through the
 * static Instance property, which returns the DataInstance for this type.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StarSoulUnitBase : IDataUnit
    {
        /// <summary>
        /// Returns DataInstance&lt;Tab_StarSoulUnitBase&gt;.Instance, so callers can reach the
        /// table through the row type itself without naming the provider.
        /// </summary>
        public static DataInstance<Tab_StarSoulUnitBase> Instance
        {
            get { return DataInstance<Tab_StarSoulUnitBase>.Instance; }
        }

        private int m_ID;
        private string m_Name;
        private string m_NameIcon;
        private string m_RaceIcon;
        private string m_ItemIcon;
        private int m_FakeObjId;
        private int m_FuncOpenFakeObjId;
        private int m_CharSoulId;
        private int m_UnLockAttr;
        private int m_UnLockModel;
        private int m_MaxLevel;
        private int m_UnLockType;
        /// <summary>
        /// List fields start empty and only gain entries through Load or Init, which append. A row
        /// parsed once ends with 2 unlock params, 6 skills, 11 extra skills, 3 item ids and 2
        /// unlock description ids.
        /// </summary>
        private List<int> m_UnLockParamList = new List<int>();
        private int m_Quality;
        private List<int> m_SkillList = new List<int>();
        private List<int> m_ExtSkillList = new List<int>();
        private List<int> m_ItemIdList = new List<int>();
        private int m_DescStrId;
        private List<int> m_unlockDescStrIdList = new List<int>();
        private bool m_CanDecompose;
        private int m_RankFakeObjID;
        private int m_Race;
        private int m_ShopItemId;
        private int m_JuHunItemId;
        private int m_JuHunItemCount;
        private int m_DropBoxItemId;
        private int m_GetItemNum;
        private int m_JuHunJiXu;
        private int m_GetPathStrId;
        private int m_GetPathId;
        private int m_OpenServerDay;
        private bool m_IsShowOnUI;
        private int m_ShangZhenFakeObjID;
        /// <summary>
        /// ID is the only property that never triggers Init, because both Load paths parse it
        /// eagerly, so GetId returns it without parsing the rest of the row.
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { if(!mIsInit){ Init(); } return m_Name; } set { m_Name = value; } }
        public string NameIcon { get { if(!mIsInit){ Init(); } return m_NameIcon; } set { m_NameIcon = value; } }
        public string RaceIcon { get { if(!mIsInit){ Init(); } return m_RaceIcon; } set { m_RaceIcon = value; } }
        public string ItemIcon { get { if(!mIsInit){ Init(); } return m_ItemIcon; } set { m_ItemIcon = value; } }
        public int FakeObjId { get { if(!mIsInit){ Init(); } return m_FakeObjId; } set { m_FakeObjId = value; } }
        public int FuncOpenFakeObjId { get { if(!mIsInit){ Init(); } return m_FuncOpenFakeObjId; } set { m_FuncOpenFakeObjId = value; } }
        public int CharSoulId { get { if(!mIsInit){ Init(); } return m_CharSoulId; } set { m_CharSoulId = value; } }
        public int UnLockAttr { get { if(!mIsInit){ Init(); } return m_UnLockAttr; } set { m_UnLockAttr = value; } }
        public int UnLockModel { get { if(!mIsInit){ Init(); } return m_UnLockModel; } set { m_UnLockModel = value; } }
        public int MaxLevel { get { if(!mIsInit){ Init(); } return m_MaxLevel; } set { m_MaxLevel = value; } }
        public int UnLockType { get { if(!mIsInit){ Init(); } return m_UnLockType; } set { m_UnLockType = value; } }
        /// <summary>
        /// List getters return the stored list itself, so a caller that adds to or clears it
        /// changes the data every later reader of this row sees.
        /// </summary>
        public List<int> UnLockParamList { get { if(!mIsInit){ Init(); } return m_UnLockParamList; } set { m_UnLockParamList = value; } }
        public int Quality { get { if(!mIsInit){ Init(); } return m_Quality; } set { m_Quality = value; } }
        public List<int> SkillList { get { if(!mIsInit){ Init(); } return m_SkillList; } set { m_SkillList = value; } }
        public List<int> ExtSkillList { get { if(!mIsInit){ Init(); } return m_ExtSkillList; } set { m_ExtSkillList = value; } }
        public List<int> ItemIdList { get { if(!mIsInit){ Init(); } return m_ItemIdList; } set { m_ItemIdList = value; } }
        public int DescStrId { get { if(!mIsInit){ Init(); } return m_DescStrId; } set { m_DescStrId = value; } }
        public List<int> unlockDescStrIdList { get { if(!mIsInit){ Init(); } return m_unlockDescStrIdList; } set { m_unlockDescStrIdList = value; } }
        public bool CanDecompose { get { if(!mIsInit){ Init(); } return m_CanDecompose; } set { m_CanDecompose = value; } }
        public int RankFakeObjID { get { if(!mIsInit){ Init(); } return m_RankFakeObjID; } set { m_RankFakeObjID = value; } }
        public int Race { get { if(!mIsInit){ Init(); } return m_Race; } set { m_Race = value; } }
        public int ShopItemId { get { if(!mIsInit){ Init(); } return m_ShopItemId; } set { m_ShopItemId = value; } }
        public int JuHunItemId { get { if(!mIsInit){ Init(); } return m_JuHunItemId; } set { m_JuHunItemId = value; } }
        public int JuHunItemCount { get { if(!mIsInit){ Init(); } return m_JuHunItemCount; } set { m_JuHunItemCount = value; } }
        public int DropBoxItemId { get { if(!mIsInit){ Init(); } return m_DropBoxItemId; } set { m_DropBoxItemId = value; } }
        public int GetItemNum { get { if(!mIsInit){ Init(); } return m_GetItemNum; } set { m_GetItemNum = value; } }
        public int JuHunJiXu { get { if(!mIsInit){ Init(); } return m_JuHunJiXu; } set { m_JuHunJiXu = value; } }
        public int GetPathStrId { get { if(!mIsInit){ Init(); } return m_GetPathStrId; } set { m_GetPathStrId = value; } }
        public int GetPathId { get { if(!mIsInit){ Init(); } return m_GetPathId; } set { m_GetPathId = value; } }
        public int OpenServerDay { get { if(!mIsInit){ Init(); } return m_OpenServerDay; } set { m_OpenServerDay = value; } }
        public bool IsShowOnUI { get { if(!mIsInit){ Init(); } return m_IsShowOnUI; } set { m_IsShowOnUI = value; } }
        public int ShangZhenFakeObjID { get { if(!mIsInit){ Init(); } return m_ShangZhenFakeObjID; } set { m_ShangZhenFakeObjID = value; } }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // In delayed mode only the leading ID is parsed and everything after the first tab
                // waits for Init, so a malformed later column only throws when a getter is first
                // read.
                m_ID =  int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }
            char[] split = {'\t'};
            // The eager path needs at least 52 columns (indexes 0 to 51); a shorter row throws
            // IndexOutOfRangeException, and extra trailing columns are ignored. An empty or
            // non-numeric integer column makes int.Parse throw FormatException.
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            // String columns are stored as they are, so an empty column gives an empty string,
            // never null.
            m_Name = rowArray[1];
            m_NameIcon = rowArray[2];
            m_RaceIcon = rowArray[3];
            m_ItemIcon = rowArray[4];
            m_FakeObjId = int.Parse(rowArray[5]);
            m_FuncOpenFakeObjId = int.Parse(rowArray[6]);
            m_CharSoulId = int.Parse(rowArray[7]);
            m_UnLockAttr = int.Parse(rowArray[8]);
            m_UnLockModel = int.Parse(rowArray[9]);
            m_MaxLevel = int.Parse(rowArray[10]);
            m_UnLockType = int.Parse(rowArray[11]);
            // Columns 12 and 13 become the two-entry UnLockParamList in column order, so index 0
            // is column 12.
            m_UnLockParamList.Add(int.Parse(rowArray[12]));
            m_UnLockParamList.Add(int.Parse(rowArray[13]));
            m_Quality = int.Parse(rowArray[14]);
            // Columns 15 to 20 fill SkillList with six entries and columns 21 to 31 fill
            // ExtSkillList with eleven, keeping column order, so SkillList[5] is column 20 and
            // ExtSkillList[10] is column 31.
            m_SkillList.Add(int.Parse(rowArray[15]));
            m_SkillList.Add(int.Parse(rowArray[16]));
            m_SkillList.Add(int.Parse(rowArray[17]));
            m_SkillList.Add(int.Parse(rowArray[18]));
            m_SkillList.Add(int.Parse(rowArray[19]));
            m_SkillList.Add(int.Parse(rowArray[20]));
            m_ExtSkillList.Add(int.Parse(rowArray[21]));
            m_ExtSkillList.Add(int.Parse(rowArray[22]));
            m_ExtSkillList.Add(int.Parse(rowArray[23]));
            m_ExtSkillList.Add(int.Parse(rowArray[24]));
            m_ExtSkillList.Add(int.Parse(rowArray[25]));
            m_ExtSkillList.Add(int.Parse(rowArray[26]));
            m_ExtSkillList.Add(int.Parse(rowArray[27]));
            m_ExtSkillList.Add(int.Parse(rowArray[28]));
            m_ExtSkillList.Add(int.Parse(rowArray[29]));
            m_ExtSkillList.Add(int.Parse(rowArray[30]));
            m_ExtSkillList.Add(int.Parse(rowArray[31]));
            // Columns 32 to 34 give three item ids, and column 35 sits between these and the two
            // unlock description ids from 36 and 37. Inserting a column shifts every later index
            // in both Load and Init.
            m_ItemIdList.Add(int.Parse(rowArray[32]));
            m_ItemIdList.Add(int.Parse(rowArray[33]));
            m_ItemIdList.Add(int.Parse(rowArray[34]));
            m_DescStrId = int.Parse(rowArray[35]);
            m_unlockDescStrIdList.Add(int.Parse(rowArray[36]));
            m_unlockDescStrIdList.Add(int.Parse(rowArray[37]));
            // A boolean column counts as true only when its upper-cased text equals TRUE; any
            // other content, including 1 or an empty cell, gives false rather than an error.
            m_CanDecompose = ((rowArray[38]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_RankFakeObjID = int.Parse(rowArray[39]);
            m_Race = int.Parse(rowArray[40]);
            m_ShopItemId = int.Parse(rowArray[41]);
            m_JuHunItemId = int.Parse(rowArray[42]);
            m_JuHunItemCount = int.Parse(rowArray[43]);
            m_DropBoxItemId = int.Parse(rowArray[44]);
            m_GetItemNum = int.Parse(rowArray[45]);
            m_JuHunJiXu = int.Parse(rowArray[46]);
            m_GetPathStrId = int.Parse(rowArray[47]);
            m_GetPathId = int.Parse(rowArray[48]);
            m_OpenServerDay = int.Parse(rowArray[49]);
            // Same TRUE test at column 50; column 51 is the last one this row reads.
            m_IsShowOnUI = ((rowArray[50]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_ShangZhenFakeObjID = int.Parse(rowArray[51]);
            // With mIsInit set here, getters skip Init entirely for eagerly loaded rows, and
            // dataRow stays empty.
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Init expects the delayed Load path to have left the raw row in dataRow. It maps columns
        /// exactly as Load does, minus column 0, so any column change has to be made in both
        /// methods together.
        /// </summary>
        private void Init()
        {
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_Name = rowArray[1];
            m_NameIcon = rowArray[2];
            m_RaceIcon = rowArray[3];
            m_ItemIcon = rowArray[4];
            m_FakeObjId = int.Parse(rowArray[5]);
            m_FuncOpenFakeObjId = int.Parse(rowArray[6]);
            m_CharSoulId = int.Parse(rowArray[7]);
            m_UnLockAttr = int.Parse(rowArray[8]);
            m_UnLockModel = int.Parse(rowArray[9]);
            m_MaxLevel = int.Parse(rowArray[10]);
            m_UnLockType = int.Parse(rowArray[11]);
            // Because the lists are appended to, a second run would add duplicates; mIsInit being
            // set at the end stops getters from calling Init again once it has succeeded.
            m_UnLockParamList.Add(int.Parse(rowArray[12]));
            m_UnLockParamList.Add(int.Parse(rowArray[13]));
            m_Quality = int.Parse(rowArray[14]);
            m_SkillList.Add(int.Parse(rowArray[15]));
            m_SkillList.Add(int.Parse(rowArray[16]));
            m_SkillList.Add(int.Parse(rowArray[17]));
            m_SkillList.Add(int.Parse(rowArray[18]));
            m_SkillList.Add(int.Parse(rowArray[19]));
            m_SkillList.Add(int.Parse(rowArray[20]));
            m_ExtSkillList.Add(int.Parse(rowArray[21]));
            m_ExtSkillList.Add(int.Parse(rowArray[22]));
            m_ExtSkillList.Add(int.Parse(rowArray[23]));
            m_ExtSkillList.Add(int.Parse(rowArray[24]));
            m_ExtSkillList.Add(int.Parse(rowArray[25]));
            m_ExtSkillList.Add(int.Parse(rowArray[26]));
            m_ExtSkillList.Add(int.Parse(rowArray[27]));
            m_ExtSkillList.Add(int.Parse(rowArray[28]));
            m_ExtSkillList.Add(int.Parse(rowArray[29]));
            m_ExtSkillList.Add(int.Parse(rowArray[30]));
            m_ExtSkillList.Add(int.Parse(rowArray[31]));
            m_ItemIdList.Add(int.Parse(rowArray[32]));
            m_ItemIdList.Add(int.Parse(rowArray[33]));
            m_ItemIdList.Add(int.Parse(rowArray[34]));
            m_DescStrId = int.Parse(rowArray[35]);
            m_unlockDescStrIdList.Add(int.Parse(rowArray[36]));
            m_unlockDescStrIdList.Add(int.Parse(rowArray[37]));
            m_CanDecompose = ((rowArray[38]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_RankFakeObjID = int.Parse(rowArray[39]);
            m_Race = int.Parse(rowArray[40]);
            m_ShopItemId = int.Parse(rowArray[41]);
            m_JuHunItemId = int.Parse(rowArray[42]);
            m_JuHunItemCount = int.Parse(rowArray[43]);
            m_DropBoxItemId = int.Parse(rowArray[44]);
            m_GetItemNum = int.Parse(rowArray[45]);
            m_JuHunJiXu = int.Parse(rowArray[46]);
            m_GetPathStrId = int.Parse(rowArray[47]);
            m_GetPathId = int.Parse(rowArray[48]);
            m_OpenServerDay = int.Parse(rowArray[49]);
            m_IsShowOnUI = ((rowArray[50]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_ShangZhenFakeObjID = int.Parse(rowArray[51]);
            mIsInit = true;
            // Clearing dataRow releases the raw text, so from here on the fields hold the only
            // copy of the row.
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    /// <summary>
    /// Empty subclass; all lookup behaviour comes from DataInstance&lt;Tab_StarSoulUnitBase&gt;.
    /// </summary>
    public class Tab_StarSoulUnitBaseProvider : DataInstance<Tab_StarSoulUnitBase>
    {
    }
}
