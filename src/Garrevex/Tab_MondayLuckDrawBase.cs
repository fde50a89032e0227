/*
 * Reads a nine-column tab-separated row into an ID and a list of eight integers. The list is
 * parsed immediately or, under DataProvider.IsDelayLoad, on first ItemList access through Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MondayLuckDrawBase : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_ID = 0;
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

        /// <summary>
        /// 每日奖励
        /// </summary>
        private List<int> m_ItemList = new List<int>();
        /// <summary>
        /// Positional: entry i comes from column i+1, so entry 0 is column 1 and entry 7 is column
        /// 8; one parse leaves eight entries.
        /// </summary>
        public List<int> ItemList
        {
            set
            {
                m_ItemList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ItemList;
            }
        }

        private string dataRow = string.Empty;
        
        /// <summary>
        /// Needs at least nine integer columns. Add appends to the existing list, so each parse on
        /// the same object adds eight more entries.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Converts only the text before the first tab; for "4\t10\t..." the ID is 4, and a
                // row with no tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_ID = int.Parse(strArr[0]);
            m_ItemList.Add(int.Parse(strArr[1]));
            m_ItemList.Add(int.Parse(strArr[2]));
            m_ItemList.Add(int.Parse(strArr[3]));
            m_ItemList.Add(int.Parse(strArr[4]));
            m_ItemList.Add(int.Parse(strArr[5]));
            m_ItemList.Add(int.Parse(strArr[6]));
            m_ItemList.Add(int.Parse(strArr[7]));
            m_ItemList.Add(int.Parse(strArr[8]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Reads columns 1 to 8 only, since Load stored the ID from column 0, then empties dataRow.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_ItemList.Add(int.Parse(strArr[1]));
            m_ItemList.Add(int.Parse(strArr[2]));
            m_ItemList.Add(int.Parse(strArr[3]));
            m_ItemList.Add(int.Parse(strArr[4]));
            m_ItemList.Add(int.Parse(strArr[5]));
            m_ItemList.Add(int.Parse(strArr[6]));
            m_ItemList.Add(int.Parse(strArr[7]));
            m_ItemList.Add(int.Parse(strArr[8]));
            mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion
    }
}
