/*
 * Holds one row of a 36-column tab-separated table describing a job-change phase. It holds a name,
 * a text dictionary id, an end mission and an item, three attribute id and value pairs, five
 * missions, and five groups of four values for string ids, UI info ids, parameter ids, types and
 * parameters. Load parses everything at once unless DataProvider.IsDelayLoad is set. In that mode
 * only ID is read, and the first read of another property runs Init, which fills the rest and
 * clears the stored row. Load must precede those reads, because Init on the initial empty text
 * fails at column 1.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
namespace Garrevex
{
    //换职业阶段配置表
    public class Tab_ChangeJobPhase : IDataUnit
    {
        int m_ID;
        /// <summary>
        /// Filled by both Load branches and read with no Init check; GetId goes through it.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        string m_Name;
        public string Name
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_Name;
            }
            set
            { m_Name = value; }
        }
        /// <summary>
        /// Unlike the numeric columns, this one is kept as text and never parsed, so a non-numeric
        /// value does not throw.
        /// </summary>
        string m_DictID;
        public string DictID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_DictID;
            }
            set
            { m_DictID = value; }
        }
        int m_EndMissionID;
        public int EndMissionID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_EndMissionID;
            }
            set
            { m_EndMissionID = value; }
        }
        int m_ItemID;
        public int ItemID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ItemID;
            }
            set
            { m_ItemID = value; }
        }
        /// <summary>
        /// Ids come from columns 5, 7 and 9, and values from 6, 8 and 10. For example,
        /// "3\t40\t4\t25\t9\t10" there gives AttrIDList [3,4,9] and AttrValueList [40,25,10].
        /// </summary>
        List<int> m_AttrIDList = new List<int>();
        public List<int> AttrIDList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_AttrIDList;
            }
            set
            { m_AttrIDList = value; }
        }
        List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set
            { m_AttrValueList = value; }
        }
        /// <summary>
        /// The only five-entry list, filled from columns 11 to 15.
        /// </summary>
        List<int> m_MissionList = new List<int>();
        public List<int> MissionList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_MissionList;
            }
            set
            { m_MissionList = value; }
        }
        /// <summary>
        /// Four entries from columns 16 to 19; the next four lists follow in blocks of four, ending
        /// at column 35.
        /// </summary>
        List<int> m_StrDictionaryList = new List<int>();
        public List<int> StrDictionaryList
        {
            get
            {
                if (mIsInit == false)
                {
                    // Init parses all 35 remaining columns on this first read, not only the ones
                    // behind this list.
                    Init();
                }
                return m_StrDictionaryList;
            }
            set
            { m_StrDictionaryList = value; }
        }
        List<int> m_UiInfoIdList = new List<int>();
        public List<int> UiInfoIdList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_UiInfoIdList;
            }
            set
            { m_UiInfoIdList = value; }
        }
        List<int> m_ParamIdList = new List<int>();
        public List<int> ParamIdList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ParamIdList;
            }
            set
            { m_ParamIdList = value; }
        }
        List<int> m_TypeList = new List<int>();
        public List<int> TypeList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_TypeList;
            }
            set
            { m_TypeList = value; }
        }
        List<int> m_ParamList = new List<int>();
        public List<int> ParamList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ParamList;
            }
            set
            { m_ParamList = value; }
        }

        private bool mIsInit = false;
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, e.g. "21\t..." gives 21. A row
                // with no tab throws from Substring because IndexOf returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty columns, so a blank numeric cell throws a FormatException, and a
            // row with fewer than 36 columns throws when the missing index is reached.
            string[] row = dataRow.Split('\t');
            m_ID = int.Parse(row[0]);
            m_Name = row[1];
            m_DictID = row[2];
            m_EndMissionID = int.Parse(row[3]);
            m_ItemID = int.Parse(row[4]);
            // Id and value columns alternate, so both lists gain one entry per pair and stay the
            // same length.
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            m_MissionList.Add(int.Parse(row[11]));
            m_MissionList.Add(int.Parse(row[12]));
            m_MissionList.Add(int.Parse(row[13]));
            m_MissionList.Add(int.Parse(row[14]));
            m_MissionList.Add(int.Parse(row[15]));
            m_StrDictionaryList.Add(int.Parse(row[16]));
            m_StrDictionaryList.Add(int.Parse(row[17]));
            m_StrDictionaryList.Add(int.Parse(row[18]));
            m_StrDictionaryList.Add(int.Parse(row[19]));
            m_UiInfoIdList.Add(int.Parse(row[20]));
            m_UiInfoIdList.Add(int.Parse(row[21]));
            m_UiInfoIdList.Add(int.Parse(row[22]));
            m_UiInfoIdList.Add(int.Parse(row[23]));
            m_ParamIdList.Add(int.Parse(row[24]));
            m_ParamIdList.Add(int.Parse(row[25]));
            m_ParamIdList.Add(int.Parse(row[26]));
            m_ParamIdList.Add(int.Parse(row[27]));
            // TypeList uses columns 28 to 31 and ParamList columns 32 to 35, so TypeList[i] and
            // ParamList[i] come from the same slot of their blocks.
            m_TypeList.Add(int.Parse(row[28]));
            m_TypeList.Add(int.Parse(row[29]));
            m_TypeList.Add(int.Parse(row[30]));
            m_TypeList.Add(int.Parse(row[31]));
            m_ParamList.Add(int.Parse(row[32]));
            m_ParamList.Add(int.Parse(row[33]));
            m_ParamList.Add(int.Parse(row[34]));
            m_ParamList.Add(int.Parse(row[35]));

            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            // Reads the row kept by a delayed Load, with the same layout as the eager branch minus
            // column 0.
            string[] row = dataRow.Split('\t');
            m_Name = row[1];
            m_DictID = row[2];
            m_EndMissionID = int.Parse(row[3]);
            m_ItemID = int.Parse(row[4]);
            m_AttrIDList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrIDList.Add(int.Parse(row[7]));
            m_AttrValueList.Add(int.Parse(row[8]));
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            m_MissionList.Add(int.Parse(row[11]));
            m_MissionList.Add(int.Parse(row[12]));
            m_MissionList.Add(int.Parse(row[13]));
            m_MissionList.Add(int.Parse(row[14]));
            m_MissionList.Add(int.Parse(row[15]));
            m_StrDictionaryList.Add(int.Parse(row[16]));
            m_StrDictionaryList.Add(int.Parse(row[17]));
            m_StrDictionaryList.Add(int.Parse(row[18]));
            m_StrDictionaryList.Add(int.Parse(row[19]));
            m_UiInfoIdList.Add(int.Parse(row[20]));
            m_UiInfoIdList.Add(int.Parse(row[21]));
            m_UiInfoIdList.Add(int.Parse(row[22]));
            m_UiInfoIdList.Add(int.Parse(row[23]));
            m_ParamIdList.Add(int.Parse(row[24]));
            m_ParamIdList.Add(int.Parse(row[25]));
            m_ParamIdList.Add(int.Parse(row[26]));
            m_ParamIdList.Add(int.Parse(row[27]));
            m_TypeList.Add(int.Parse(row[28]));
            m_TypeList.Add(int.Parse(row[29]));
            m_TypeList.Add(int.Parse(row[30]));
            m_TypeList.Add(int.Parse(row[31]));
            m_ParamList.Add(int.Parse(row[32]));
            m_ParamList.Add(int.Parse(row[33]));
            m_ParamList.Add(int.Parse(row[34]));
            m_ParamList.Add(int.Parse(row[35]));

            // Reached only if every column parsed. On an exception the flag stays false and the
            // row is kept, so the next read runs Init again, on top of entries already appended.
            mIsInit = true;
            dataRow = String.Empty;
        }
    }

    //换职业阶段配置表
    public class Tab_ChangeJobPhaseProvider : DataInstance<Tab_ChangeJobPhase>
    {
    }
}
