/*
 * Stores a three-column row of ints: Id, OperationType and OperationCount. Load either parses all
 * columns immediately or, with DataProvider.IsDelayLoad true, parses just Id and saves the row.
 * The first read of OperationType or OperationCount then runs Init, which parses columns 1 and 2
 * and discards the saved row.
 */
using System;

namespace Garrevex
{
    public class Tab_MissionOperationNum : IDataUnit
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
        
        private int m_OperationType;
        public int OperationType
        {
            set
            {
                m_OperationType = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OperationType;
            }
        }
        
        /// <summary>
        /// OperationCount is column 2, parsed with int.Parse, so a value beyond 2147483647 throws
        /// OverflowException.
        /// </summary>
        private int m_OperationCount;
        public int OperationCount
        {
            set
            {
                m_OperationCount = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OperationCount;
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
                // For "9\t3\t10" this takes "9"; the 3 and the 10 wait for Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_OperationType = int.Parse(dataRowSplit[1]);
                m_OperationCount = int.Parse(dataRowSplit[2]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Returns Id without touching mIsInit or the saved row.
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
            // Uses the same column positions as the eager branch of Load; the two must change
            // together.
            m_OperationType = int.Parse(dataRowSplit[1]);
            m_OperationCount = int.Parse(dataRowSplit[2]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion
    }
}
