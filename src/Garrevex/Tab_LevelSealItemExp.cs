/*
 * Holds one tab-separated row as an ID and a long Exp value. Load either parses everything at once
 * or, when DataProvider.IsDelayLoad is true, keeps the raw row and leaves Exp to be parsed by Init
 * on its first read.
 */
using System;

namespace Garrevex
{
    public class Tab_LevelSealItemExp : IDataUnit
    {
        private int m_ID;
        public int ID
        {
           set
           {
              m_ID = value;
           }
           get
           {
              return m_ID;
           }
        }
        
        private long m_Exp;
        /// <summary>
        /// In delayed mode, reading Exp runs Init once. A value assigned before that first read is
        /// replaced by column 1.
        /// </summary>
        public long Exp
        {
            set
            {
                m_Exp = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
        }
        #region 函数

        private bool mIsInit;

        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row with no tab makes
                // Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_ID = int.Parse(dataRowSplit[0]);
                m_Exp = long.Parse(dataRowSplit[1]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            string[] dataRowSplit = dataRow.Split('\t');
            m_Exp = long.Parse(dataRowSplit[1]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion
    }
}
