/*
 * Holds one guild formation level row of five integer columns after the id, read from a
 * tab-separated line. Load parses everything when DataProvider.IsDelayLoad is false. Otherwise it
 * keeps the line, and the first read of a non-Id property calls Init to parse columns 1 to 5.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Needs at least six columns, indices 0 to 5. Fewer columns throw IndexOutOfRangeException
    /// when parsed.
    /// </summary>
    public class Tab_GuildFormationLevel : IDataUnit
    {
        #region 属性

        
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get {return m_Id;}
            set { m_Id = value; }
        }
        /// <summary>
        /// 花费奖章
        /// </summary>
        public int CostMoney
        {
            // In delayed mode, a value assigned through a setter before the first read is replaced
            // by Init, because setters leave mIsInit false.
            get { if(!mIsInit){Init();} return m_CostMoney;}
            set { m_CostMoney = value; }
        }
        /// <summary>
        /// 升级时间（分钟）
        /// </summary>
        public int UpgradeTime
        {
            get { if(!mIsInit){Init();} return m_UpgradeTime;}
            set { m_UpgradeTime = value; }
        }
        /// <summary>
        /// 升级花费经验
        /// </summary>
        public int UpgradeExp
        {
            get { if(!mIsInit){Init();} return m_UpgradeExp;}
            set { m_UpgradeExp = value; }
        }
        /// <summary>
        /// 阵法增加最大经验
        /// </summary>
        public int LevelExp
        {
            get { if(!mIsInit){Init();} return m_LevelExp;}
            set { m_LevelExp = value; }
        }
        /// <summary>
        /// PersonLevel
        /// </summary>
        public int PersonLevel
        {
            get { if(!mIsInit){Init();} return m_PersonLevel;}
            set { m_PersonLevel = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_Id;
        private int m_CostMoney;
        private int m_UpgradeTime;
        private int m_UpgradeExp;
        private int m_LevelExp;
        private int m_PersonLevel;

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a line starting with 301 and then a tab, IndexOf returns 3 and Substring(0,
                // 3) gives 301. A line without a tab throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_Id = int.Parse( _dataArr[ 0] );
            m_CostMoney = int.Parse( _dataArr[ 1] );
            m_UpgradeTime = int.Parse( _dataArr[ 2] );
            m_UpgradeExp = int.Parse( _dataArr[ 3] );
            m_LevelExp = int.Parse( _dataArr[ 4] );
            m_PersonLevel = int.Parse( _dataArr[ 5] );

            // Prevents any getter from running Init on the empty dataRow.
            mIsInit = true;
        }
        /// <summary>
        /// 主键/主ID
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        #endregion 公共方法
        #region 私有成员

        private string dataRow = string.Empty;
        private bool mIsInit = false;
       
        /// <summary>
        /// Parses the kept line, skipping column 0 already held in m_Id. It then sets the flag and
        /// clears the line so that it runs once.
        /// </summary>
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_CostMoney = int.Parse( _dataArr[ 1] );
            m_UpgradeTime = int.Parse( _dataArr[ 2] );
            m_UpgradeExp = int.Parse( _dataArr[ 3] );
            m_LevelExp = int.Parse( _dataArr[ 4] );
            m_PersonLevel = int.Parse( _dataArr[ 5] );
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
