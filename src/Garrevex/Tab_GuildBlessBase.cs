/*
 * Holds one guild blessing row parsed from a tab-separated line, with eager or delayed loading.
 * Load always parses the id. It parses every other column too, unless DataProvider.IsDelayLoad is
 * true, in which case nothing more is parsed until the first read of DictID or a list calls Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Expects at least eight columns, indices 0 to 7. A shorter line throws
    /// IndexOutOfRangeException when parsed.
    /// </summary>
    public class Tab_GuildBlessBase : IDataUnit
    {
        #region 属性

        
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get {return m_ID;}
            set { m_ID = value; }
        }
        /// <summary>
        /// DictID
        /// </summary>
        public int DictID
        {
            get { if(!mIsInit){Init();} return m_DictID;}
            set { m_DictID = value; }
        }
        /// <summary>
        /// RewardIDList
        /// </summary>
        public List<int> RewardIDList
        {
            // Returns the stored list of three entries from columns 2, 3 and 4, in that order.
            get { if(!mIsInit){Init();} return m_RewardIDList;}
            set { m_RewardIDList = value; }
        }
        /// <summary>
        /// RewardNumList
        /// </summary>
        public List<int> RewardNumList
        {
            // Returns the stored list of three entries from columns 5, 6 and 7. Index i here and
            // index i in RewardIDList come from columns three apart.
            get { if(!mIsInit){Init();} return m_RewardNumList;}
            set { m_RewardNumList = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_ID;
        private int m_DictID;
        private List<int> m_RewardIDList = new List<int>();
        private List<int> m_RewardNumList = new List<int>();

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text before the first tab, so a line with no tab throws
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_ID = int.Parse( _dataArr[ 0] );
            m_DictID = int.Parse( _dataArr[ 1] );
            m_RewardIDList.Add(int.Parse( _dataArr[ 2] ));
            m_RewardIDList.Add(int.Parse( _dataArr[ 3] ));
            m_RewardIDList.Add(int.Parse( _dataArr[ 4] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 5] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 6] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 7] ));

            mIsInit = true;
        }
        /// <summary>
        /// 主键/主ID
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        #endregion 公共方法
        #region 私有成员

        private string dataRow = string.Empty;
        private bool mIsInit = false;
       
        /// <summary>
        /// Parses columns 1 to 7 of the kept line, then sets mIsInit and clears dataRow so that it
        /// runs once per row.
        /// </summary>
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_DictID = int.Parse( _dataArr[ 1] );
            m_RewardIDList.Add(int.Parse( _dataArr[ 2] ));
            m_RewardIDList.Add(int.Parse( _dataArr[ 3] ));
            m_RewardIDList.Add(int.Parse( _dataArr[ 4] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 5] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 6] ));
            m_RewardNumList.Add(int.Parse( _dataArr[ 7] ));
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
