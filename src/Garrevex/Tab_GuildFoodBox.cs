/*
 * Holds one food box row with three integers after the id, parsed from a tab-separated line.
 * Parsing happens at once in Load or, when DataProvider.IsDelayLoad is true, on the first read of
 * Foods, ExpBonus or MoneyBonus, which calls Init on the kept line.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Needs at least four columns, indices 0 to 3. A shorter line throws IndexOutOfRangeException
    /// during parsing.
    /// </summary>
    public class Tab_GuildFoodBox : IDataUnit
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
        /// Foods
        /// </summary>
        public int Foods
        {
            // Reading this before Load has run reaches Init with an empty dataRow, which throws.
            get { if(!mIsInit){Init();} return m_Foods;}
            set { m_Foods = value; }
        }
        /// <summary>
        /// ExpBonus
        /// </summary>
        public int ExpBonus
        {
            get { if(!mIsInit){Init();} return m_ExpBonus;}
            set { m_ExpBonus = value; }
        }
        /// <summary>
        /// MoneyBonus
        /// </summary>
        public int MoneyBonus
        {
            get { if(!mIsInit){Init();} return m_MoneyBonus;}
            set { m_MoneyBonus = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_Id;
        private int m_Foods;
        private int m_ExpBonus;
        private int m_MoneyBonus;

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the id from the text before the first tab and leaves the other fields at
                // zero until Init runs.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_Id = int.Parse( _dataArr[ 0] );
            m_Foods = int.Parse( _dataArr[ 1] );
            m_ExpBonus = int.Parse( _dataArr[ 2] );
            m_MoneyBonus = int.Parse( _dataArr[ 3] );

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
       
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_Foods = int.Parse( _dataArr[ 1] );
            m_ExpBonus = int.Parse( _dataArr[ 2] );
            m_MoneyBonus = int.Parse( _dataArr[ 3] );
            // Setting the flag and then clearing the line makes this parse run once. The id in
            // column 0 was already stored by Load.
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
