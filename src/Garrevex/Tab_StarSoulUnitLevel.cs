/*
 * Parses one 13-column tab-separated row into an ID, four integers and two parallel lists of
 * attribute ids and values. Load parses everything unless DataProvider.IsDelayLoad is set. In that
 * case only the ID is read, and the first non-ID getter calls Init to parse the remaining columns
 * and drop the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StarSoulUnitLevel : IDataUnit
    {
        private int m_ID;
        private int m_Attack;
        private int m_CombatPower;
        private int m_CostItemId;
        private int m_CostItemCount;
        /// <summary>
        /// AttrIdList and AttrValueList are filled pairwise from alternating columns, so entry i of
        /// one matches entry i of the other, and each ends with four entries.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int Attack { get { if(!mIsInit){ Init(); } return m_Attack; } set { m_Attack = value; } }
        public int CombatPower { get { if(!mIsInit){ Init(); } return m_CombatPower; } set { m_CombatPower = value; } }
        public int CostItemId { get { if(!mIsInit){ Init(); } return m_CostItemId; } set { m_CostItemId = value; } }
        public int CostItemCount { get { if(!mIsInit){ Init(); } return m_CostItemCount; } set { m_CostItemCount = value; } }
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
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            m_Attack = int.Parse(rowArray[1]);
            m_CombatPower = int.Parse(rowArray[2]);
            m_CostItemId = int.Parse(rowArray[3]);
            m_CostItemCount = int.Parse(rowArray[4]);
            // Columns 5 to 12 alternate id and value. For a row whose columns 5 to 8 read 101, 30,
            // 102, 15, AttrIdList starts 101, 102 and AttrValueList starts 30, 15.
            m_AttrIdList.Add(int.Parse(rowArray[5]));
            m_AttrValueList.Add(int.Parse(rowArray[6]));
            m_AttrIdList.Add(int.Parse(rowArray[7]));
            m_AttrValueList.Add(int.Parse(rowArray[8]));
            m_AttrIdList.Add(int.Parse(rowArray[9]));
            m_AttrValueList.Add(int.Parse(rowArray[10]));
            m_AttrIdList.Add(int.Parse(rowArray[11]));
            m_AttrValueList.Add(int.Parse(rowArray[12]));
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Init reads dataRow as the delayed Load path stored it and repeats Load's column mapping
        /// without column 0, so the two must stay in step.
        /// </summary>
        private void Init()
        {
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_Attack = int.Parse(rowArray[1]);
            m_CombatPower = int.Parse(rowArray[2]);
            m_CostItemId = int.Parse(rowArray[3]);
            m_CostItemCount = int.Parse(rowArray[4]);
            m_AttrIdList.Add(int.Parse(rowArray[5]));
            m_AttrValueList.Add(int.Parse(rowArray[6]));
            m_AttrIdList.Add(int.Parse(rowArray[7]));
            m_AttrValueList.Add(int.Parse(rowArray[8]));
            m_AttrIdList.Add(int.Parse(rowArray[9]));
            m_AttrValueList.Add(int.Parse(rowArray[10]));
            m_AttrIdList.Add(int.Parse(rowArray[11]));
            m_AttrValueList.Add(int.Parse(rowArray[12]));
            mIsInit = true;
            // Clearing the row leaves the fields as the only copy, and mIsInit keeps Init from
            // running again and appending the four attribute pairs a second time.
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    public class Tab_StarSoulUnitLevelProvider : DataInstance<Tab_StarSoulUnitLevel>
    {
    }
}
