/*
 * Holds one 21-column tab-separated row: an ID, level-up and cost settings, four attribute
 * id/value pairs, and skill and unlock values. Load parses all columns eagerly, or in
 * DataProvider.IsDelayLoad mode stores the row and parses only the ID. In delay mode, Init parses
 * columns 1–20 on the first read of any other property. Init and the eager branch of Load map the
 * same columns to the same fields, so a row reads the same either way. Once either has completed,
 * mIsInit is true and no further parsing happens.
 */
using System.Collections.Generic;
using System;
namespace Garrevex
{
    public class Tab_ShenZhiJingItemLevelUp : IDataUnit
    {
        int m_ID;
        int m_LevelUpType;
        int m_Level;
        int m_CostItemId;
        int m_CostItemNum;
        /// <summary>
        /// Parallel to m_AddPropertyValueList, so index i of each comes from the same column pair.
        /// Both start empty, and parsing appends to them.
        /// </summary>
        List<int> m_AddPropertyIDList = new List<int>();
        List<int> m_AddPropertyValueList = new List<int>();
        int m_SkillID;
        int m_SkillLevel;
        int m_UnlockNextSkillLevel;
        int m_HuaShenLevelLimit;
        int m_UnlockId;
        int m_UnlockValue;
        int m_Layer;
        int m_Steps;
        /// <summary>
        /// While this is false, each getter except ID runs Init first. An Init that throws leaves
        /// it false.
        /// </summary>
        bool mIsInit = false;
        string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int LevelUpType { get { if (!mIsInit){ Init(); } return m_LevelUpType; } set { m_LevelUpType = value; } }
        public int Level { get { if (!mIsInit){ Init(); } return m_Level; } set { m_Level = value; } }
        public int CostItemId { get { if (!mIsInit){ Init(); } return m_CostItemId; } set { m_CostItemId = value; } }
        public int CostItemNum { get { if (!mIsInit){ Init(); } return m_CostItemNum; } set { m_CostItemNum = value; } }
        public List<int> AddPropertyIDList { get { if (!mIsInit){ Init(); } return m_AddPropertyIDList; } set { m_AddPropertyIDList = value; } }
        public List<int> AddPropertyValueList { get { if (!mIsInit){ Init(); } return m_AddPropertyValueList; } set { m_AddPropertyValueList = value; } }
        public int SkillID { get { if (!mIsInit){ Init(); } return m_SkillID; } set { m_SkillID = value; } }
        public int SkillLevel { get { if (!mIsInit){ Init(); } return m_SkillLevel; } set { m_SkillLevel = value; } }
        public int UnlockNextSkillLevel { get { if (!mIsInit){ Init(); } return m_UnlockNextSkillLevel; } set { m_UnlockNextSkillLevel = value; } }
        public int HuaShenLevelLimit { get { if (!mIsInit){ Init(); } return m_HuaShenLevelLimit; } set { m_HuaShenLevelLimit = value; } }
        public int UnlockId { get { if (!mIsInit){ Init(); } return m_UnlockId; } set { m_UnlockId = value; } }
        public int UnlockValue { get { if (!mIsInit){ Init(); } return m_UnlockValue; } set { m_UnlockValue = value; } }
        public int Layer { get { if (!mIsInit){ Init(); } return m_Layer; } set { m_Layer = value; } }
        public int Steps { get { if (!mIsInit){ Init(); } return m_Steps; } set { m_Steps = value; } }

        public void Load(string dataRow)
        {
			if(DataProvider.IsDelayLoad)
			{
			    this.dataRow = dataRow;
				// For "120\t1\t5\t...", IndexOf returns 3 and Substring(0, 3) gives "120". A row
				// with no tab makes IndexOf return -1, and Substring throws.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            var datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_LevelUpType = int.Parse(datas[1]);
            m_Level = int.Parse(datas[2]);
            m_CostItemId = int.Parse(datas[3]);
            m_CostItemNum = int.Parse(datas[4]);
            // Columns 5–12 give four pairs. Entry i comes from columns 5+2i and 6+2i; for example,
            // entry 3 comes from columns 11 and 12.
            m_AddPropertyIDList.Add(int.Parse(datas[5]));
            m_AddPropertyValueList.Add(int.Parse(datas[6]));
            m_AddPropertyIDList.Add(int.Parse(datas[7]));
            m_AddPropertyValueList.Add(int.Parse(datas[8]));
            m_AddPropertyIDList.Add(int.Parse(datas[9]));
            m_AddPropertyValueList.Add(int.Parse(datas[10]));
            m_AddPropertyIDList.Add(int.Parse(datas[11]));
            m_AddPropertyValueList.Add(int.Parse(datas[12]));
            // Columns 13–20 map one-to-one onto scalar fields. A row with fewer than 21 fields
            // throws IndexOutOfRangeException by this point, before mIsInit is set.
            m_SkillID = int.Parse(datas[13]);
            m_SkillLevel = int.Parse(datas[14]);
            m_UnlockNextSkillLevel = int.Parse(datas[15]);
            m_HuaShenLevelLimit = int.Parse(datas[16]);
            m_UnlockId = int.Parse(datas[17]);
            m_UnlockValue = int.Parse(datas[18]);
            m_Layer = int.Parse(datas[19]);
            m_Steps = int.Parse(datas[20]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Called lazily from the getters, and skips column 0 because Load already parsed the ID.
        /// Any value stored through a setter before this first read is overwritten. If a parse
        /// throws part-way, the lists keep their partial entries and a retry appends after them.
        /// </summary>
        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_LevelUpType = int.Parse(datas[1]);
            m_Level = int.Parse(datas[2]);
            m_CostItemId = int.Parse(datas[3]);
            m_CostItemNum = int.Parse(datas[4]);
            m_AddPropertyIDList.Add(int.Parse(datas[5]));
            m_AddPropertyValueList.Add(int.Parse(datas[6]));
            m_AddPropertyIDList.Add(int.Parse(datas[7]));
            m_AddPropertyValueList.Add(int.Parse(datas[8]));
            m_AddPropertyIDList.Add(int.Parse(datas[9]));
            m_AddPropertyValueList.Add(int.Parse(datas[10]));
            m_AddPropertyIDList.Add(int.Parse(datas[11]));
            m_AddPropertyValueList.Add(int.Parse(datas[12]));
            m_SkillID = int.Parse(datas[13]);
            m_SkillLevel = int.Parse(datas[14]);
            m_UnlockNextSkillLevel = int.Parse(datas[15]);
            m_HuaShenLevelLimit = int.Parse(datas[16]);
            m_UnlockId = int.Parse(datas[17]);
            m_UnlockValue = int.Parse(datas[18]);
            m_Layer = int.Parse(datas[19]);
            m_Steps = int.Parse(datas[20]);
            mIsInit = true;
            // Cleared only after every column has parsed, so an exception earlier in the method
            // leaves the row available for the next attempt.
            dataRow = string.Empty;
        }
    }
}
