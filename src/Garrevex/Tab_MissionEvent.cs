/*
 * Holds one row with an int Id, an EventLogicId and twenty int parameters taken from columns 2 to
 * 21. When DataProvider.IsDelayLoad is false, Load fills everything directly. Otherwise it keeps
 * the raw row and parses only Id, leaving Init to fill EventLogicId and ParamList when either is
 * first read. mIsInit marks that the parse is done, and dataRow is cleared afterwards.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MissionEvent : IDataUnit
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
        
        private int m_EventLogicId;
        public int EventLogicId
        {
            set
            {
                m_EventLogicId = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EventLogicId;
            }
        }
        
        /// <summary>
        /// ParamList[i] comes from column i+2; for example, ParamList[5] is column 7. After one
        /// parse the list holds twenty entries in column order.
        /// </summary>
        private List<int> m_ParamList = new List<int>();
        /// <summary>
        /// Returns the stored list itself, so a caller that modifies it changes what every later
        /// reader of this row sees.
        /// </summary>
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

        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // If the row has no tab, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // All twenty-two columns are required. A missing cell throws
                // IndexOutOfRangeException, and a non-numeric one throws FormatException.
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_EventLogicId = int.Parse(dataRowSplit[1]);
                m_ParamList.Add(int.Parse(dataRowSplit[2]));
                m_ParamList.Add(int.Parse(dataRowSplit[3]));
                m_ParamList.Add(int.Parse(dataRowSplit[4]));
                m_ParamList.Add(int.Parse(dataRowSplit[5]));
                m_ParamList.Add(int.Parse(dataRowSplit[6]));
                m_ParamList.Add(int.Parse(dataRowSplit[7]));
                m_ParamList.Add(int.Parse(dataRowSplit[8]));
                m_ParamList.Add(int.Parse(dataRowSplit[9]));
                m_ParamList.Add(int.Parse(dataRowSplit[10]));
                m_ParamList.Add(int.Parse(dataRowSplit[11]));
                m_ParamList.Add(int.Parse(dataRowSplit[12]));
                m_ParamList.Add(int.Parse(dataRowSplit[13]));
                m_ParamList.Add(int.Parse(dataRowSplit[14]));
                m_ParamList.Add(int.Parse(dataRowSplit[15]));
                m_ParamList.Add(int.Parse(dataRowSplit[16]));
                m_ParamList.Add(int.Parse(dataRowSplit[17]));
                m_ParamList.Add(int.Parse(dataRowSplit[18]));
                m_ParamList.Add(int.Parse(dataRowSplit[19]));
                m_ParamList.Add(int.Parse(dataRowSplit[20]));
                m_ParamList.Add(int.Parse(dataRowSplit[21]));
                // Set last, so a parse that throws partway leaves the flag false.
                mIsInit = true;
            }
        }

        /// <summary>
        /// A key lookup through GetId reads only Id and leaves the lazy fields unparsed.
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
            // Column 0 is skipped because Load has already parsed Id.
            m_EventLogicId = int.Parse(dataRowSplit[1]);
            m_ParamList.Add(int.Parse(dataRowSplit[2]));
            m_ParamList.Add(int.Parse(dataRowSplit[3]));
            m_ParamList.Add(int.Parse(dataRowSplit[4]));
            m_ParamList.Add(int.Parse(dataRowSplit[5]));
            m_ParamList.Add(int.Parse(dataRowSplit[6]));
            m_ParamList.Add(int.Parse(dataRowSplit[7]));
            m_ParamList.Add(int.Parse(dataRowSplit[8]));
            m_ParamList.Add(int.Parse(dataRowSplit[9]));
            m_ParamList.Add(int.Parse(dataRowSplit[10]));
            m_ParamList.Add(int.Parse(dataRowSplit[11]));
            m_ParamList.Add(int.Parse(dataRowSplit[12]));
            m_ParamList.Add(int.Parse(dataRowSplit[13]));
            m_ParamList.Add(int.Parse(dataRowSplit[14]));
            m_ParamList.Add(int.Parse(dataRowSplit[15]));
            m_ParamList.Add(int.Parse(dataRowSplit[16]));
            m_ParamList.Add(int.Parse(dataRowSplit[17]));
            m_ParamList.Add(int.Parse(dataRowSplit[18]));
            m_ParamList.Add(int.Parse(dataRowSplit[19]));
            m_ParamList.Add(int.Parse(dataRowSplit[20]));
            m_ParamList.Add(int.Parse(dataRowSplit[21]));
            mIsInit = true;
            // Frees the row text; mIsInit, set just before, keeps Init from running again.
            dataRow = string.Empty;
        }
        #endregion
    }
}
