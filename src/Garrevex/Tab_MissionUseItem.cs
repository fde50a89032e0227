/*
 * Parses a three-column tab-separated row into an ID, an item ID and a role ID. It does this
 * either all at once or, when DataProvider.IsDelayLoad is set, with the ID first and the other two
 * on the first getter call through Init.
 */
using System;

namespace Garrevex
{
    public class Tab_MissionUseItem : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_Id = 0;
        public int Id
        {
            set
            {
                m_Id = value;
            }
            get
            {
                return m_Id;
            }
        }

        /// <summary>
        /// 物品id
        /// </summary>
        private int m_ItemID = 0;
        public int ItemID
        {
            set
            {
                m_ItemID = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
        }

        /// <summary>
        /// 职业限制，如果为0,则职业共用
        /// </summary>
        private int m_RoleID = 0;
        public int RoleID
        {
            set
            {
                m_RoleID = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RoleID;
            }
        }

        private string dataRow = string.Empty;
        
        /// <summary>
        /// Columns 0 to 2 must be integers int.Parse accepts; a row with fewer columns throws at
        /// the array index.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // In delayed mode only the text before the first tab is parsed; a row without a
                // tab makes Substring throw ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_Id = int.Parse(strArr[0]);
            m_ItemID = int.Parse(strArr[1]);
            m_RoleID = int.Parse(strArr[2]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Skips column 0, already read by Load, then clears dataRow so the row string is not kept
        /// after parsing.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_ItemID = int.Parse(strArr[1]);
            m_RoleID = int.Parse(strArr[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion
    }
}
