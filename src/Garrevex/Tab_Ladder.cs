/*
 * Holds one row of the ranking table, parsed from a tab-separated line of 28 columns. Load either
 * parses every column at once or, when DataProvider.IsDelayLoad is set, keeps the raw line and
 * parses only the ID. In the delay case the first read of any other property runs Init, which
 * parses the rest and drops the line. mIsInit and dataRow are the state shared by Load, the
 * getters and Init. ID and GetId never trigger Init, so a row can be keyed without a full parse.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///段位表
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_Ladder.xml
///</summary>

namespace Garrevex
{
	/// <summary>
	/// Load must run before any property other than ID is read, because Init parses the row that
	/// Load stored.
	/// </summary>
	public class Tab_Ladder : IDataUnit
	{
        //ID
        private int m_ID;
        //名字string
        private string m_Name;
        //获胜获得积分,
        //段位积分及积分变化模式：（竞技场）段位以赛代练模式
        private int m_JiFen;
        //战胜获得积分奖励
        private int m_JiFenReward;
        //神器等级
        private int m_ShenQiLevel;
        //描述文字（深红）\n（具体要求为：）
        private int m_DescStrId;
        //图标特效
        private int m_DIdShenQi;
        //战力特效
        private int m_DidShenQiShowId;
        //奖励元宝, 
        private int m_DBangYuan;
        //奖励金币
        private int m_DBangYin;
        /// <summary>
        /// Filled from columns 10, 11 and 12 in that order, so it holds three entries after one
        /// parse; entry i lines up by position with entry i of m_DIdItemCountList.
        /// </summary>
        private List<int> m_DIdItemList = new List<int>();
        /// <summary>
        /// Filled from columns 13 to 15; for example column 14 becomes index 1, the same index that
        /// column 11 takes in m_DIdItemList.
        /// </summary>
        private List<int> m_DIdItemCountList = new List<int>();
        //神器2
        private int m_SIdShenQi;
        //神器2（战力展示）
        private int m_SIdShenQiShowId;
        //奖励元宝, 
        private int m_SBangYuan;
        //奖励金币
        private int m_SBangYin;
        /// <summary>
        /// Same layout as the D lists, shifted to columns 20 to 22.
        /// </summary>
        private List<int> m_SIdItemList = new List<int>();
        /// <summary>
        /// Columns 23 to 25, with index i aligned to index i of m_SIdItemList.
        /// </summary>
        private List<int> m_SIdItemCountList = new List<int>();
        //段位框
        private string m_RankBg;
        //段位图
        private string m_RankIcon;
        //ID
        public int ID
        {
            // Returns the field without calling Init, because both branches of Load parse the ID;
            // this keeps GetId cheap in delay-load mode.
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///名字string
        ///</summary>
        public string Name
        {
            // Every getter except ID repeats this guard. After a delay-mode Load, whichever getter
            // runs first parses the whole stored row once, not just its own column, and later
            // reads skip the parse.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
			// Setters do not set mIsInit. In delay mode, a value written here before any getter
			// has run is replaced when the first getter calls Init.
			set
			{
				m_Name= value;
			}
        }
        ///<summary>
        ///获胜获得积分,
        ///段位积分及积分变化模式：（竞技场）段位以赛代练模式
        ///</summary>
        public int JiFen
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_JiFen;
            }
			set
			{
				m_JiFen= value;
			}
        }
        ///<summary>
        ///战胜获得积分奖励
        ///</summary>
        public int JiFenReward
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_JiFenReward;
            }
			set
			{
				m_JiFenReward= value;
			}
        }
        ///<summary>
        ///神器等级
        ///</summary>
        public int ShenQiLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShenQiLevel;
            }
			set
			{
				m_ShenQiLevel= value;
			}
        }
        ///<summary>
        ///描述文字（深红）\n（具体要求为：）
        ///</summary>
        public int DescStrId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DescStrId;
            }
			set
			{
				m_DescStrId= value;
			}
        }
        ///<summary>
        ///图标特效
        ///</summary>
        public int DIdShenQi
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DIdShenQi;
            }
			set
			{
				m_DIdShenQi= value;
			}
        }
        ///<summary>
        ///战力特效
        ///</summary>
        public int DidShenQiShowId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DidShenQiShowId;
            }
			set
			{
				m_DidShenQiShowId= value;
			}
        }
        ///<summary>
        ///奖励元宝, 
        ///</summary>
        public int DBangYuan
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DBangYuan;
            }
			set
			{
				m_DBangYuan= value;
			}
        }
        ///<summary>
        ///奖励金币
        ///</summary>
        public int DBangYin
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DBangYin;
            }
			set
			{
				m_DBangYin= value;
			}
        }
        /// <summary>
        /// Returns the live list, so a caller's changes are seen by every later reader of this
        /// instance.
        /// </summary>
        public List<int> DIdItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DIdItemList;
            }
			// If the list is replaced before Init has run, Init appends its three values to the
			// new list.
			set
			{
				m_DIdItemList= value;
			}
        }
        public List<int> DIdItemCountList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DIdItemCountList;
            }
			set
			{
				m_DIdItemCountList= value;
			}
        }
        ///<summary>
        ///神器2
        ///</summary>
        public int SIdShenQi
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SIdShenQi;
            }
			set
			{
				m_SIdShenQi= value;
			}
        }
        ///<summary>
        ///神器2（战力展示）
        ///</summary>
        public int SIdShenQiShowId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SIdShenQiShowId;
            }
			set
			{
				m_SIdShenQiShowId= value;
			}
        }
        ///<summary>
        ///奖励元宝, 
        ///</summary>
        public int SBangYuan
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SBangYuan;
            }
			set
			{
				m_SBangYuan= value;
			}
        }
        ///<summary>
        ///奖励金币
        ///</summary>
        public int SBangYin
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SBangYin;
            }
			set
			{
				m_SBangYin= value;
			}
        }
        public List<int> SIdItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SIdItemList;
            }
			set
			{
				m_SIdItemList= value;
			}
        }
        public List<int> SIdItemCountList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SIdItemCountList;
            }
			set
			{
				m_SIdItemCountList= value;
			}
        }
        ///<summary>
        ///段位框
        ///</summary>
        public string RankBg
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RankBg;
            }
			set
			{
				m_RankBg= value;
			}
        }
        ///<summary>
        ///段位图
        ///</summary>
        public string RankIcon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RankIcon;
            }
			set
			{
				m_RankIcon= value;
			}
        }
        /// <summary>
        /// Parses one tab-separated row and is meant for a fresh instance, since the list fields
        /// are appended to and never cleared.
        /// </summary>
        public void Load(string dataRow)
        {
            // Delay mode keeps the raw row and parses only the ID. It leaves mIsInit false, so the
            // first property read runs Init.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, which matches strs[0] in the full path;
                // "7\tBronze\t..." gives 7. If the row has no tab, IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Column positions are fixed, so a row with fewer than 28 fields throws
            // IndexOutOfRangeException. A non-numeric field makes int.Parse throw FormatException,
            // and an out-of-range number makes it throw OverflowException.
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            // String columns are stored as they appear, with no trimming.
            this.m_Name = strs[1];
            this.m_JiFen = int.Parse(strs[2]);
            this.m_JiFenReward = int.Parse(strs[3]);
            this.m_ShenQiLevel = int.Parse(strs[4]);
            this.m_DescStrId = int.Parse(strs[5]);
            this.m_DIdShenQi = int.Parse(strs[6]);
            this.m_DidShenQiShowId = int.Parse(strs[7]);
            this.m_DBangYuan = int.Parse(strs[8]);
            this.m_DBangYin = int.Parse(strs[9]);
            // The three item ids come from consecutive columns ahead of their three counts; the
            // columns are not interleaved.
            this.m_DIdItemList.Add(int.Parse(strs[10]));
            this.m_DIdItemList.Add(int.Parse(strs[11]));
            this.m_DIdItemList.Add(int.Parse(strs[12]));
            this.m_DIdItemCountList.Add(int.Parse(strs[13]));
            this.m_DIdItemCountList.Add(int.Parse(strs[14]));
            this.m_DIdItemCountList.Add(int.Parse(strs[15]));
            this.m_SIdShenQi = int.Parse(strs[16]);
            this.m_SIdShenQiShowId = int.Parse(strs[17]);
            this.m_SBangYuan = int.Parse(strs[18]);
            this.m_SBangYin = int.Parse(strs[19]);
            this.m_SIdItemList.Add(int.Parse(strs[20]));
            this.m_SIdItemList.Add(int.Parse(strs[21]));
            this.m_SIdItemList.Add(int.Parse(strs[22]));
            this.m_SIdItemCountList.Add(int.Parse(strs[23]));
            this.m_SIdItemCountList.Add(int.Parse(strs[24]));
            this.m_SIdItemCountList.Add(int.Parse(strs[25]));
            this.m_RankBg = strs[26];
            this.m_RankIcon = strs[27];
            // Marks the row as parsed so that the getters skip Init.
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        /// <summary>
        /// Set true by the full path of Load or by Init; it stays false only between a delay-mode
        /// Load and the first read of a property other than ID.
        /// </summary>
        private bool mIsInit;
        #region IDataUnit实现
        
        /// <summary>
        /// Returns ID, which both branches of Load parse, so calling this never forces Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        #endregion
        /// <summary>
        /// Parses columns 1 to 27 of the stored row, mirroring the full path of Load without the
        /// ID, which delay-mode Load already set. A change to the column layout must be made both
        /// here and in Load.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_Name = strs[1];
            this.m_JiFen = int.Parse(strs[2]);
            this.m_JiFenReward = int.Parse(strs[3]);
            this.m_ShenQiLevel = int.Parse(strs[4]);
            this.m_DescStrId = int.Parse(strs[5]);
            this.m_DIdShenQi = int.Parse(strs[6]);
            this.m_DidShenQiShowId = int.Parse(strs[7]);
            this.m_DBangYuan = int.Parse(strs[8]);
            this.m_DBangYin = int.Parse(strs[9]);
            this.m_DIdItemList.Add(int.Parse(strs[10]));
            this.m_DIdItemList.Add(int.Parse(strs[11]));
            this.m_DIdItemList.Add(int.Parse(strs[12]));
            this.m_DIdItemCountList.Add(int.Parse(strs[13]));
            this.m_DIdItemCountList.Add(int.Parse(strs[14]));
            this.m_DIdItemCountList.Add(int.Parse(strs[15]));
            this.m_SIdShenQi = int.Parse(strs[16]);
            this.m_SIdShenQiShowId = int.Parse(strs[17]);
            this.m_SBangYuan = int.Parse(strs[18]);
            this.m_SBangYin = int.Parse(strs[19]);
            this.m_SIdItemList.Add(int.Parse(strs[20]));
            this.m_SIdItemList.Add(int.Parse(strs[21]));
            this.m_SIdItemList.Add(int.Parse(strs[22]));
            this.m_SIdItemCountList.Add(int.Parse(strs[23]));
            this.m_SIdItemCountList.Add(int.Parse(strs[24]));
            this.m_SIdItemCountList.Add(int.Parse(strs[25]));
            this.m_RankBg = strs[26];
            this.m_RankIcon = strs[27];
            // Once this is true no getter calls Init again, and that matters because the next line
            // clears the row Init would read.
            mIsInit=true;
            // Drops the reference to the raw row once it has been parsed.
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
