/*
 * Holds one row of the guild base table as typed fields parsed from a tab-separated text line.
 * Load either parses every column at once or, when DataProvider.IsDelayLoad is true, keeps the raw
 * line and parses only the leading id. In the delayed case, the first read of any property other
 * than Id calls Init. Init splits the kept line, fills every other field, sets mIsInit and drops
 * the line. mIsInit and dataRow are the state shared by Load, Init and the getters, so Load must
 * run before any property other than Id is read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Each instance is one table row. The row must have at least 24 tab-separated columns, indices
    /// 0 to 23, and extra columns are ignored. A shorter row makes the parse throw
    /// IndexOutOfRangeException.
    /// </summary>
    public class Tab_GuildBase : IDataUnit
    {
        #region 属性

        
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            // Both Load branches fill Id, so this getter skips the Init check and never forces the
            // remaining columns to be parsed.
            get {return m_Id;}
            set { m_Id = value; }
        }
        /// <summary>
        /// GuildMoneyMax
        /// </summary>
        public int GuildMoneyMax
        {
            // Every getter below follows this pattern: parse the kept row on first access, then
            // return the field. The setter does not set mIsInit, so in delayed mode a value
            // written before the first read is replaced when a later read runs Init.
            get { if(!mIsInit){Init();} return m_GuildMoneyMax;}
            set { m_GuildMoneyMax = value; }
        }
        /// <summary>
        /// UpKeepMoney
        /// </summary>
        public int UpKeepMoney
        {
            get { if(!mIsInit){Init();} return m_UpKeepMoney;}
            set { m_UpKeepMoney = value; }
        }
        /// <summary>
        /// HighUpKeepMoney
        /// </summary>
        public int HighUpKeepMoney
        {
            get { if(!mIsInit){Init();} return m_HighUpKeepMoney;}
            set { m_HighUpKeepMoney = value; }
        }
        /// <summary>
        /// HighUpKeepLimit
        /// </summary>
        public int HighUpKeepLimit
        {
            get { if(!mIsInit){Init();} return m_HighUpKeepLimit;}
            set { m_HighUpKeepLimit = value; }
        }
        /// <summary>
        /// Dividend
        /// </summary>
        public int Dividend
        {
            get { if(!mIsInit){Init();} return m_Dividend;}
            set { m_Dividend = value; }
        }
        /// <summary>
        /// RoleNumList
        /// </summary>
        public List<int> RoleNumList
        {
            // Returns the stored list itself, so changes a caller makes to it are seen by every
            // later reader of this row.
            get { if(!mIsInit){Init();} return m_RoleNumList;}
            set { m_RoleNumList = value; }
        }
        /// <summary>
        /// RoleMax
        /// </summary>
        public int RoleMax
        {
            get { if(!mIsInit){Init();} return m_RoleMax;}
            set { m_RoleMax = value; }
        }
        /// <summary>
        /// TeamMax
        /// </summary>
        public int TeamMax
        {
            get { if(!mIsInit){Init();} return m_TeamMax;}
            set { m_TeamMax = value; }
        }
        /// <summary>
        /// CostType
        /// </summary>
        public int CostType
        {
            get { if(!mIsInit){Init();} return m_CostType;}
            set { m_CostType = value; }
        }
        /// <summary>
        /// CostMoney
        /// </summary>
        public int CostMoney
        {
            get { if(!mIsInit){Init();} return m_CostMoney;}
            set { m_CostMoney = value; }
        }
        /// <summary>
        /// NeedMoney
        /// </summary>
        public int NeedMoney
        {
            get { if(!mIsInit){Init();} return m_NeedMoney;}
            set { m_NeedMoney = value; }
        }
        /// <summary>
        /// PaybackMoney
        /// </summary>
        public int PaybackMoney
        {
            get { if(!mIsInit){Init();} return m_PaybackMoney;}
            set { m_PaybackMoney = value; }
        }
        /// <summary>
        /// RobberAwardMoney
        /// </summary>
        public int RobberAwardMoney
        {
            get { if(!mIsInit){Init();} return m_RobberAwardMoney;}
            set { m_RobberAwardMoney = value; }
        }
        /// <summary>
        /// RobberAwardDividend
        /// </summary>
        public int RobberAwardDividend
        {
            get { if(!mIsInit){Init();} return m_RobberAwardDividend;}
            set { m_RobberAwardDividend = value; }
        }
        /// <summary>
        /// RobberPunishment
        /// </summary>
        public int RobberPunishment
        {
            get { if(!mIsInit){Init();} return m_RobberPunishment;}
            set { m_RobberPunishment = value; }
        }
        /// <summary>
        /// GuildBattleWinCapital
        /// </summary>
        public int GuildBattleWinCapital
        {
            get { if(!mIsInit){Init();} return m_GuildBattleWinCapital;}
            set { m_GuildBattleWinCapital = value; }
        }
        /// <summary>
        /// GuildBattleLoseCapital
        /// </summary>
        public int GuildBattleLoseCapital
        {
            get { if(!mIsInit){Init();} return m_GuildBattleLoseCapital;}
            set { m_GuildBattleLoseCapital = value; }
        }
        /// <summary>
        /// GuildDefenceWinAward
        /// </summary>
        public int GuildDefenceWinAward
        {
            get { if(!mIsInit){Init();} return m_GuildDefenceWinAward;}
            set { m_GuildDefenceWinAward = value; }
        }
        /// <summary>
        /// GuildDefenceLosePunishment
        /// </summary>
        public int GuildDefenceLosePunishment
        {
            get { if(!mIsInit){Init();} return m_GuildDefenceLosePunishment;}
            set { m_GuildDefenceLosePunishment = value; }
        }
        /// <summary>
        /// GuildBossCapital
        /// </summary>
        public int GuildBossCapital
        {
            get { if(!mIsInit){Init();} return m_GuildBossCapital;}
            set { m_GuildBossCapital = value; }
        }
        /// <summary>
        /// GuildBossContribution
        /// </summary>
        public int GuildBossContribution
        {
            get { if(!mIsInit){Init();} return m_GuildBossContribution;}
            set { m_GuildBossContribution = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_Id;
        private int m_GuildMoneyMax;
        private int m_UpKeepMoney;
        private int m_HighUpKeepMoney;
        private int m_HighUpKeepLimit;
        private int m_Dividend;
        /// <summary>
        /// Created up front so that Load and Init can append parsed values without a null check.
        /// </summary>
        private List<int> m_RoleNumList = new List<int>();
        private int m_RoleMax;
        private int m_TeamMax;
        private int m_CostType;
        private int m_CostMoney;
        private int m_NeedMoney;
        private int m_PaybackMoney;
        private int m_RobberAwardMoney;
        private int m_RobberAwardDividend;
        private int m_RobberPunishment;
        private int m_GuildBattleWinCapital;
        private int m_GuildBattleLoseCapital;
        private int m_GuildDefenceWinAward;
        private int m_GuildDefenceLosePunishment;
        private int m_GuildBossCapital;
        private int m_GuildBossContribution;

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        /// <summary>
        /// Parses one tab-separated line into this row. int.Parse throws FormatException on a
        /// non-numeric cell, and there is no fallback value.
        /// </summary>
        public void Load(string dataRow)
        {
            // Delayed mode defers the full split to the first property read, so loading a table
            // costs only one id parse per row.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab. For a line that begins with 5 and then a
                // tab, IndexOf returns 1, so Substring(0, 1) yields 5. A line with no tab makes
                // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            // The column index used for each field below is fixed, so inserting or moving a column
            // in the data means shifting every later index here and in Init to match.
            string[] _dataArr = dataRow.Split('\t');
            m_Id = int.Parse( _dataArr[ 0] );
            m_GuildMoneyMax = int.Parse( _dataArr[ 1] );
            m_UpKeepMoney = int.Parse( _dataArr[ 2] );
            m_HighUpKeepMoney = int.Parse( _dataArr[ 3] );
            m_HighUpKeepLimit = int.Parse( _dataArr[ 4] );
            m_Dividend = int.Parse( _dataArr[ 5] );
            // Columns 6, 7 and 8 are appended in order, so RoleNumList[0] is column 6 and
            // RoleNumList[2] is column 8.
            m_RoleNumList.Add(int.Parse( _dataArr[ 6] ));
            m_RoleNumList.Add(int.Parse( _dataArr[ 7] ));
            m_RoleNumList.Add(int.Parse( _dataArr[ 8] ));
            m_RoleMax = int.Parse( _dataArr[ 9] );
            m_TeamMax = int.Parse( _dataArr[ 10] );
            m_CostType = int.Parse( _dataArr[ 11] );
            m_CostMoney = int.Parse( _dataArr[ 12] );
            m_NeedMoney = int.Parse( _dataArr[ 13] );
            m_PaybackMoney = int.Parse( _dataArr[ 14] );
            m_RobberAwardMoney = int.Parse( _dataArr[ 15] );
            m_RobberAwardDividend = int.Parse( _dataArr[ 16] );
            m_RobberPunishment = int.Parse( _dataArr[ 17] );
            m_GuildBattleWinCapital = int.Parse( _dataArr[ 18] );
            m_GuildBattleLoseCapital = int.Parse( _dataArr[ 19] );
            m_GuildDefenceWinAward = int.Parse( _dataArr[ 20] );
            m_GuildDefenceLosePunishment = int.Parse( _dataArr[ 21] );
            m_GuildBossCapital = int.Parse( _dataArr[ 22] );
            m_GuildBossContribution = int.Parse( _dataArr[ 23] );

            // Marks the row as fully parsed so that no getter calls Init, which would otherwise
            // split an empty dataRow and throw.
            mIsInit = true;
        }
        /// <summary>
        /// 主键/主ID
        /// </summary>
        public int GetId()
        {
            // Reads Id, whose getter never calls Init, so asking for the key of a delayed row
            // leaves the rest unparsed.
            return Id;
        }

        #endregion 公共方法
        #region 私有成员

        /// <summary>
        /// Holds the raw line only in delayed mode. It is empty before Load and after Init has
        /// consumed it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Stays false until every column has been parsed, either by the eager branch of Load or by
        /// Init.
        /// </summary>
        private bool mIsInit = false;
       
        /// <summary>
        /// Finishes a delayed load by parsing columns 1 through 23 of the kept line. Column 0 is
        /// skipped because Load already set m_Id. If a property is read before Load has run, this
        /// gets an empty dataRow, whose split has a single element, so index 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_GuildMoneyMax = int.Parse( _dataArr[ 1] );
            m_UpKeepMoney = int.Parse( _dataArr[ 2] );
            m_HighUpKeepMoney = int.Parse( _dataArr[ 3] );
            m_HighUpKeepLimit = int.Parse( _dataArr[ 4] );
            m_Dividend = int.Parse( _dataArr[ 5] );
            m_RoleNumList.Add(int.Parse( _dataArr[ 6] ));
            m_RoleNumList.Add(int.Parse( _dataArr[ 7] ));
            m_RoleNumList.Add(int.Parse( _dataArr[ 8] ));
            m_RoleMax = int.Parse( _dataArr[ 9] );
            m_TeamMax = int.Parse( _dataArr[ 10] );
            m_CostType = int.Parse( _dataArr[ 11] );
            m_CostMoney = int.Parse( _dataArr[ 12] );
            m_NeedMoney = int.Parse( _dataArr[ 13] );
            m_PaybackMoney = int.Parse( _dataArr[ 14] );
            m_RobberAwardMoney = int.Parse( _dataArr[ 15] );
            m_RobberAwardDividend = int.Parse( _dataArr[ 16] );
            m_RobberPunishment = int.Parse( _dataArr[ 17] );
            m_GuildBattleWinCapital = int.Parse( _dataArr[ 18] );
            m_GuildBattleLoseCapital = int.Parse( _dataArr[ 19] );
            m_GuildDefenceWinAward = int.Parse( _dataArr[ 20] );
            m_GuildDefenceLosePunishment = int.Parse( _dataArr[ 21] );
            m_GuildBossCapital = int.Parse( _dataArr[ 22] );
            m_GuildBossContribution = int.Parse( _dataArr[ 23] );
            // If any parse above throws, mIsInit stays false and dataRow is kept, so the next
            // property read runs Init again.
            mIsInit = true;

            // Drops the line once its values live in the fields. It is not needed again because
            // mIsInit now stays true.
            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
