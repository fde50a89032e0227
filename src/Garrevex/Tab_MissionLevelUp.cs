/*
 * Holds a three-column row of ints: Id, Level and Type. Load parses all three at once. When
 * DataProvider.IsDelayLoad is true, it parses only Id, and Init parses Level and Type from the
 * saved row the first time either getter is called.
 */
using System;

namespace Garrevex
{
    public class Tab_MissionLevelUp : IDataUnit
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
        
        private int m_Level;
        public int Level
        {
            set
            {
                m_Level = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Level comes from column 1. Init fills Type at the same time, so a later Type
                // read reuses that value.
                return m_Level;
            }
        }
        
        private int m_Type;
        public int Type
        {
            set
            {
                m_Type = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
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
                // Parsing Id up front lets GetId answer without splitting the row.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_Level = int.Parse(dataRowSplit[1]);
                // Column 2 is the last one read, so a row with only two columns throws
                // IndexOutOfRangeException.
                m_Type = int.Parse(dataRowSplit[2]);
                mIsInit = true;
            }
        }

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
            m_Level = int.Parse(dataRowSplit[1]);
            m_Type = int.Parse(dataRowSplit[2]);
            mIsInit = true;
            // The saved row is dropped once both fields are set.
            dataRow = string.Empty;
        }
        #endregion
    }
}
