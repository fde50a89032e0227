/*
 * Holds one guild formation type row parsed from a tab-separated line: a name and icon kept as
 * text, and three integers. Load either parses every column or, when DataProvider.IsDelayLoad is
 * true, stores the line. In the delayed case, Init parses the rest on the first read of a non-Id
 * property.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// A row needs at least six columns, indices 0 to 5. Fewer columns throw
    /// IndexOutOfRangeException.
    /// </summary>
    public class Tab_GuildFormationTypeNew : IDataUnit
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
        /// Name
        /// </summary>
        public string Name
        {
            // In delayed mode the Name and Icon fields stay null until this getter or another
            // non-Id getter runs Init.
            get { if(!mIsInit){Init();} return m_Name;}
            set { m_Name = value; }
        }
        /// <summary>
        /// Icon
        /// </summary>
        public string Icon
        {
            get { if(!mIsInit){Init();} return m_Icon;}
            set { m_Icon = value; }
        }
        /// <summary>
        /// FormationDesc
        /// </summary>
        public int FormationDesc
        {
            get { if(!mIsInit){Init();} return m_FormationDesc;}
            set { m_FormationDesc = value; }
        }
        /// <summary>
        /// AttrDesc
        /// </summary>
        public int AttrDesc
        {
            get { if(!mIsInit){Init();} return m_AttrDesc;}
            set { m_AttrDesc = value; }
        }
        /// <summary>
        /// LevelLimit
        /// </summary>
        public int LevelLimit
        {
            get { if(!mIsInit){Init();} return m_LevelLimit;}
            set { m_LevelLimit = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_Id;
        private string m_Name;
        private string m_Icon;
        private int m_FormationDesc;
        private int m_AttrDesc;
        private int m_LevelLimit;

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads the id from the text before the first tab. With no tab, Substring throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_Id = int.Parse( _dataArr[ 0] );
            // Name and Icon are taken from columns 1 and 2 as raw text without any parse. An empty
            // cell gives an empty string and never throws.
            m_Name = _dataArr[ 1];
            m_Icon = _dataArr[ 2];
            m_FormationDesc = int.Parse( _dataArr[ 3] );
            m_AttrDesc = int.Parse( _dataArr[ 4] );
            m_LevelLimit = int.Parse( _dataArr[ 5] );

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
        /// Finishes a delayed load from columns 1 to 5, then sets mIsInit and clears dataRow.
        /// Called with an empty dataRow, it throws at index 1.
        /// </summary>
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_Name = _dataArr[ 1];
            m_Icon = _dataArr[ 2];
            m_FormationDesc = int.Parse( _dataArr[ 3] );
            m_AttrDesc = int.Parse( _dataArr[ 4] );
            m_LevelLimit = int.Parse( _dataArr[ 5] );
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
