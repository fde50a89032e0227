/*
 * Holds one row with an int Id, an int Type, a long Threshold and three int parameters from
 * columns 3 to 5. When DataProvider.IsDelayLoad is false, Load parses the whole row. Otherwise it
 * keeps the row and parses only Id. The first read of Type, Threshold or ParamList then calls
 * Init, which parses the rest and drops the row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MonitorBase : IDataUnit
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
        
        /// <summary>
        /// Threshold is parsed with long.Parse, so it accepts values above 2147483647, up to
        /// 9223372036854775807.
        /// </summary>
        private long m_Threshold;
        public long Threshold
        {
            set
            {
                m_Threshold = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Threshold;
            }
        }
        
        /// <summary>
        /// After one parse, ParamList holds three entries, with ParamList[i] taken from column i+3.
        /// </summary>
        private List<int> m_ParamList = new List<int>();
        public List<int> ParamList
        {
            set
            {
                m_ParamList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ParamList;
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
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_Type = int.Parse(dataRowSplit[1]);
                // For the row "4\t2\t5000000000\t1\t0\t7", Threshold becomes 5000000000 and
                // ParamList becomes [1, 0, 7].
                m_Threshold = long.Parse(dataRowSplit[2]);
                m_ParamList.Add(int.Parse(dataRowSplit[3]));
                m_ParamList.Add(int.Parse(dataRowSplit[4]));
                m_ParamList.Add(int.Parse(dataRowSplit[5]));
                mIsInit = true;
            }
        }

        /// <summary>
        /// GetId reads only the eagerly parsed Id.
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
            m_Type = int.Parse(dataRowSplit[1]);
            m_Threshold = long.Parse(dataRowSplit[2]);
            m_ParamList.Add(int.Parse(dataRowSplit[3]));
            m_ParamList.Add(int.Parse(dataRowSplit[4]));
            m_ParamList.Add(int.Parse(dataRowSplit[5]));
            mIsInit = true;
            // The row is no longer needed once every field is set.
            dataRow = string.Empty;
        }
        #endregion
    }
}
