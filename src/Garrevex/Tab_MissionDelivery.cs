/*
 * Holds one three-column row: Id, ItemAID and ItemACount. Load parses everything immediately. When
 * DataProvider.IsDelayLoad is true, it stores the row instead, and the first read of ItemAID or
 * ItemACount runs Init to parse columns 1 and 2.
 */
using System;

namespace Garrevex
{
    public class Tab_MissionDelivery : IDataUnit
    {
        private int m_Id;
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
        
        private int m_ItemAID;
        public int ItemAID
        {
            set
            {
                m_ItemAID = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemAID;
            }
        }
        
        private int m_ItemACount;
        public int ItemACount
        {
            set
            {
                m_ItemACount = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemACount;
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
                // For "40\t1001\t5" the Substring takes "40", leaving ItemAID 1001 and ItemACount
                // 5 for Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_ItemAID = int.Parse(dataRowSplit[1]);
                m_ItemACount = int.Parse(dataRowSplit[2]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Uses the eagerly parsed Id, so it never triggers Init.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            string[] dataRowSplit = dataRow.Split('\t');
            // Both values are parsed together, so reading either property fills both and sets
            // mIsInit.
            m_ItemAID = int.Parse(dataRowSplit[1]);
            m_ItemACount = int.Parse(dataRowSplit[2]);
            mIsInit = true;
            // Clears the stored row once its values are in fields.
            dataRow = string.Empty;
        }
        #endregion
    }
}
