/*
 * Holds one row of a 45-column tab-separated table keyed by SceneID, with a string Name, five
 * integer settings, a Discount value and four groups of parallel id/count lists. Load either
 * parses every column immediately or, under DataProvider.IsDelayLoad, keeps the raw row and parses
 * SceneID alone. In that mode every other getter calls Init on first access, which parses the rest
 * of the row once. The lists are filled by appending in column order, so index i of an id list and
 * index i of its count list come from adjacent columns.
 */
using System.Collections.Generic;
using System;
namespace Garrevex
{
    public class Tab_ShenYuFengHaoBase : IDataUnit
    {
        int m_SceneID;
        string m_Name;
        int m_Point;
        int m_MaxDayPoint;
        int m_SingleSeasionTitleId;
        int m_DoubleSeasionTitleId;
        List<int> m_WinItemIdList = new List<int>();
        List<int> m_WinItemCountList = new List<int>();
        List<int> m_LoseItemIdList = new List<int>();
        List<int> m_LoseItemCountList = new List<int>();
        List<int> m_ScoreItemIdList = new List<int>();
        List<int> m_ScoreItemCountList = new List<int>();
        int m_Discount;
        List<int> m_SecondItemIdList = new List<int>();
        List<int> m_SecondItemCountList = new List<int>();
        /// <summary>
        /// False until all columns have been parsed; while it is false, each getter except SceneID
        /// triggers Init. Assigning a property through its setter does not change this flag.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Holds the raw row only in delay mode, between Load and the first successful Init, which
        /// empties it.
        /// </summary>
        string dataRow = string.Empty;

        public int SceneID { get { return m_SceneID; } set { m_SceneID = value; } }
        /// <summary>
        /// In delay mode, reading any one of these parses the whole row, not just the requested
        /// column. Any value stored through a setter before that first read is overwritten, because
        /// Init reassigns every field from dataRow.
        /// </summary>
        public string Name { get { if (!mIsInit){ Init(); } return m_Name; } set { m_Name = value; } }
        public int Point { get { if (!mIsInit){ Init(); } return m_Point; } set { m_Point = value; } }
        public int MaxDayPoint { get { if (!mIsInit){ Init(); } return m_MaxDayPoint; } set { m_MaxDayPoint = value; } }
        public int SingleSeasionTitleId { get { if (!mIsInit){ Init(); } return m_SingleSeasionTitleId; } set { m_SingleSeasionTitleId = value; } }
        public int DoubleSeasionTitleId { get { if (!mIsInit){ Init(); } return m_DoubleSeasionTitleId; } set { m_DoubleSeasionTitleId = value; } }
        public List<int> WinItemIdList { get { if (!mIsInit){ Init(); } return m_WinItemIdList; } set { m_WinItemIdList = value; } }
        public List<int> WinItemCountList { get { if (!mIsInit){ Init(); } return m_WinItemCountList; } set { m_WinItemCountList = value; } }
        public List<int> LoseItemIdList { get { if (!mIsInit){ Init(); } return m_LoseItemIdList; } set { m_LoseItemIdList = value; } }
        public List<int> LoseItemCountList { get { if (!mIsInit){ Init(); } return m_LoseItemCountList; } set { m_LoseItemCountList = value; } }
        public List<int> ScoreItemIdList { get { if (!mIsInit){ Init(); } return m_ScoreItemIdList; } set { m_ScoreItemIdList = value; } }
        public List<int> ScoreItemCountList { get { if (!mIsInit){ Init(); } return m_ScoreItemCountList; } set { m_ScoreItemCountList = value; } }
        public int Discount { get { if (!mIsInit){ Init(); } return m_Discount; } set { m_Discount = value; } }
        public List<int> SecondItemIdList { get { if (!mIsInit){ Init(); } return m_SecondItemIdList; } set { m_SecondItemIdList = value; } }
        public List<int> SecondItemCountList { get { if (!mIsInit){ Init(); } return m_SecondItemCountList; } set { m_SecondItemCountList = value; } }

        public void Load(string dataRow)
        {
			if(DataProvider.IsDelayLoad)
			{
			    this.dataRow = dataRow;
				// Only the text before the first tab is parsed here. For example,
				// "3001\tName\t..." yields SceneID 3001, while Name and the later columns stay
				// unparsed until Init.
				m_SceneID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            var datas = dataRow.Split('\t');
            m_SceneID = int.Parse(datas[0]);
            // Name is taken verbatim, so an empty column gives an empty string rather than null.
            // Every other column goes through int.Parse, which throws on empty or non-numeric
            // text.
            m_Name = datas[1];
            m_Point = int.Parse(datas[2]);
            m_MaxDayPoint = int.Parse(datas[3]);
            m_SingleSeasionTitleId = int.Parse(datas[4]);
            m_DoubleSeasionTitleId = int.Parse(datas[5]);
            // Columns 6–15 fill the win lists two at a time. Entry i takes its id from column 6+2i
            // and its count from column 7+2i, giving five entries; for example, entry 2 comes from
            // columns 10 and 11.
            m_WinItemIdList.Add(int.Parse(datas[6]));
            m_WinItemCountList.Add(int.Parse(datas[7]));
            m_WinItemIdList.Add(int.Parse(datas[8]));
            m_WinItemCountList.Add(int.Parse(datas[9]));
            m_WinItemIdList.Add(int.Parse(datas[10]));
            m_WinItemCountList.Add(int.Parse(datas[11]));
            m_WinItemIdList.Add(int.Parse(datas[12]));
            m_WinItemCountList.Add(int.Parse(datas[13]));
            m_WinItemIdList.Add(int.Parse(datas[14]));
            m_WinItemCountList.Add(int.Parse(datas[15]));
            // Columns 16–25 give five lose pairs in the same way, with entry i built from columns
            // 16+2i and 17+2i.
            m_LoseItemIdList.Add(int.Parse(datas[16]));
            m_LoseItemCountList.Add(int.Parse(datas[17]));
            m_LoseItemIdList.Add(int.Parse(datas[18]));
            m_LoseItemCountList.Add(int.Parse(datas[19]));
            m_LoseItemIdList.Add(int.Parse(datas[20]));
            m_LoseItemCountList.Add(int.Parse(datas[21]));
            m_LoseItemIdList.Add(int.Parse(datas[22]));
            m_LoseItemCountList.Add(int.Parse(datas[23]));
            m_LoseItemIdList.Add(int.Parse(datas[24]));
            m_LoseItemCountList.Add(int.Parse(datas[25]));
            // The score lists get only four pairs, from columns 26–33, so they end one entry
            // shorter than the win and lose lists.
            m_ScoreItemIdList.Add(int.Parse(datas[26]));
            m_ScoreItemCountList.Add(int.Parse(datas[27]));
            m_ScoreItemIdList.Add(int.Parse(datas[28]));
            m_ScoreItemCountList.Add(int.Parse(datas[29]));
            m_ScoreItemIdList.Add(int.Parse(datas[30]));
            m_ScoreItemCountList.Add(int.Parse(datas[31]));
            m_ScoreItemIdList.Add(int.Parse(datas[32]));
            m_ScoreItemCountList.Add(int.Parse(datas[33]));
            // Column 34 is a single scalar placed between the score block and the second block.
            m_Discount = int.Parse(datas[34]);
            // Columns 35–44 give five second pairs. A row shorter than 45 fields throws
            // IndexOutOfRangeException here or earlier, before mIsInit is set.
            m_SecondItemIdList.Add(int.Parse(datas[35]));
            m_SecondItemCountList.Add(int.Parse(datas[36]));
            m_SecondItemIdList.Add(int.Parse(datas[37]));
            m_SecondItemCountList.Add(int.Parse(datas[38]));
            m_SecondItemIdList.Add(int.Parse(datas[39]));
            m_SecondItemCountList.Add(int.Parse(datas[40]));
            m_SecondItemIdList.Add(int.Parse(datas[41]));
            m_SecondItemCountList.Add(int.Parse(datas[42]));
            m_SecondItemIdList.Add(int.Parse(datas[43]));
            m_SecondItemCountList.Add(int.Parse(datas[44]));
            mIsInit = true;
        }

        /// <summary>
        /// Returns SceneID, which both Load paths parse eagerly, so calling this never triggers
        /// Init.
        /// </summary>
        public int GetId()
        {
            return SceneID;
        }

        /// <summary>
        /// Parses columns 1–44 from the stored row, skipping column 0 because Load already set
        /// SceneID. If a parse throws, mIsInit stays false and the lists keep the entries added so
        /// far. A later read then runs Init again and appends after those entries.
        /// </summary>
        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_Name = datas[1];
            m_Point = int.Parse(datas[2]);
            m_MaxDayPoint = int.Parse(datas[3]);
            m_SingleSeasionTitleId = int.Parse(datas[4]);
            m_DoubleSeasionTitleId = int.Parse(datas[5]);
            m_WinItemIdList.Add(int.Parse(datas[6]));
            m_WinItemCountList.Add(int.Parse(datas[7]));
            m_WinItemIdList.Add(int.Parse(datas[8]));
            m_WinItemCountList.Add(int.Parse(datas[9]));
            m_WinItemIdList.Add(int.Parse(datas[10]));
            m_WinItemCountList.Add(int.Parse(datas[11]));
            m_WinItemIdList.Add(int.Parse(datas[12]));
            m_WinItemCountList.Add(int.Parse(datas[13]));
            m_WinItemIdList.Add(int.Parse(datas[14]));
            m_WinItemCountList.Add(int.Parse(datas[15]));
            m_LoseItemIdList.Add(int.Parse(datas[16]));
            m_LoseItemCountList.Add(int.Parse(datas[17]));
            m_LoseItemIdList.Add(int.Parse(datas[18]));
            m_LoseItemCountList.Add(int.Parse(datas[19]));
            m_LoseItemIdList.Add(int.Parse(datas[20]));
            m_LoseItemCountList.Add(int.Parse(datas[21]));
            m_LoseItemIdList.Add(int.Parse(datas[22]));
            m_LoseItemCountList.Add(int.Parse(datas[23]));
            m_LoseItemIdList.Add(int.Parse(datas[24]));
            m_LoseItemCountList.Add(int.Parse(datas[25]));
            m_ScoreItemIdList.Add(int.Parse(datas[26]));
            m_ScoreItemCountList.Add(int.Parse(datas[27]));
            m_ScoreItemIdList.Add(int.Parse(datas[28]));
            m_ScoreItemCountList.Add(int.Parse(datas[29]));
            m_ScoreItemIdList.Add(int.Parse(datas[30]));
            m_ScoreItemCountList.Add(int.Parse(datas[31]));
            m_ScoreItemIdList.Add(int.Parse(datas[32]));
            m_ScoreItemCountList.Add(int.Parse(datas[33]));
            m_Discount = int.Parse(datas[34]);
            m_SecondItemIdList.Add(int.Parse(datas[35]));
            m_SecondItemCountList.Add(int.Parse(datas[36]));
            m_SecondItemIdList.Add(int.Parse(datas[37]));
            m_SecondItemCountList.Add(int.Parse(datas[38]));
            m_SecondItemIdList.Add(int.Parse(datas[39]));
            m_SecondItemCountList.Add(int.Parse(datas[40]));
            m_SecondItemIdList.Add(int.Parse(datas[41]));
            m_SecondItemCountList.Add(int.Parse(datas[42]));
            m_SecondItemIdList.Add(int.Parse(datas[43]));
            m_SecondItemCountList.Add(int.Parse(datas[44]));
            mIsInit = true;
            // Cleared only after every column has parsed, so a failure earlier in the method
            // leaves the row in place for the next attempt.
            dataRow = string.Empty;
        }
    }
}
