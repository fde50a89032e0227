/*
 * Parses a tab-separated row of 19 integer columns into an ID, an item ID, a list of fifteen usage
 * caps, a cost type and a level limit. Load does all the parsing immediately or, under
 * DataProvider.IsDelayLoad, stores the row, parses only the ID and leaves the rest to Init. The
 * first getter call other than ID triggers Init. mIsInit marks a parsed row, and dataRow holds the
 * text in between.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MopUpBase : IDataUnit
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
        /// 物品ID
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
        /// 每日使用上限
        /// </summary>
        private List<int> m_CountMaxList = new List<int>();
        /// <summary>
        /// Positional: entry i comes from column i+2, so entry 0 is column 2 and entry 14 is column
        /// 16; one parse leaves fifteen entries.
        /// </summary>
        public List<int> CountMaxList
        {
            set
            {
                m_CountMaxList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_CountMaxList;
            }
        }

        /// <summary>
        /// 扫荡价格类型
        /// </summary>
        private int m_CostType = 0;
        public int CostType
        {
            set
            {
                m_CostType = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_CostType;
            }
        }

        /// <summary>
        /// 限制使用经验等级
        /// </summary>
        private int m_LimitLvl = 0;
        public int LimitLvl
        {
            set
            {
                m_LimitLvl = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_LimitLvl;
            }
        }

        private string dataRow = string.Empty;
        
        /// <summary>
        /// Needs 19 columns, indexes 0 to 18: columns 2 to 16 fill CountMaxList in order, 17 is
        /// CostType and 18 is LimitLvl. Too few columns throw at the array index, and a cell
        /// int.Parse rejects throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab; a row with no tab makes Substring(0,
                // -1) throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_ID = int.Parse(strArr[0]);
            m_ItemID = int.Parse(strArr[1]);
            // Add appends, so each parse run on the same object adds fifteen more entries to the
            // list.
            m_CountMaxList.Add(int.Parse(strArr[2]));
            m_CountMaxList.Add(int.Parse(strArr[3]));
            m_CountMaxList.Add(int.Parse(strArr[4]));
            m_CountMaxList.Add(int.Parse(strArr[5]));
            m_CountMaxList.Add(int.Parse(strArr[6]));
            m_CountMaxList.Add(int.Parse(strArr[7]));
            m_CountMaxList.Add(int.Parse(strArr[8]));
            m_CountMaxList.Add(int.Parse(strArr[9]));
            m_CountMaxList.Add(int.Parse(strArr[10]));
            m_CountMaxList.Add(int.Parse(strArr[11]));
            m_CountMaxList.Add(int.Parse(strArr[12]));
            m_CountMaxList.Add(int.Parse(strArr[13]));
            m_CountMaxList.Add(int.Parse(strArr[14]));
            m_CountMaxList.Add(int.Parse(strArr[15]));
            m_CountMaxList.Add(int.Parse(strArr[16]));
            m_CostType = int.Parse(strArr[17]);
            m_LimitLvl = int.Parse(strArr[18]);
            // Stops the getters from calling Init, whose empty dataRow has no column 1.
            mIsInit = true;
        }

        /// <summary>
        /// Goes through ID, which skips the lazy check, so it never triggers Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Skips column 0, parsed by Load, and reads columns 1 to 18 with the same mapping as the
        /// eager branch of Load.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_ItemID = int.Parse(strArr[1]);
            m_CountMaxList.Add(int.Parse(strArr[2]));
            m_CountMaxList.Add(int.Parse(strArr[3]));
            m_CountMaxList.Add(int.Parse(strArr[4]));
            m_CountMaxList.Add(int.Parse(strArr[5]));
            m_CountMaxList.Add(int.Parse(strArr[6]));
            m_CountMaxList.Add(int.Parse(strArr[7]));
            m_CountMaxList.Add(int.Parse(strArr[8]));
            m_CountMaxList.Add(int.Parse(strArr[9]));
            m_CountMaxList.Add(int.Parse(strArr[10]));
            m_CountMaxList.Add(int.Parse(strArr[11]));
            m_CountMaxList.Add(int.Parse(strArr[12]));
            m_CountMaxList.Add(int.Parse(strArr[13]));
            m_CountMaxList.Add(int.Parse(strArr[14]));
            m_CountMaxList.Add(int.Parse(strArr[15]));
            m_CountMaxList.Add(int.Parse(strArr[16]));
            m_CostType = int.Parse(strArr[17]);
            m_LimitLvl = int.Parse(strArr[18]);
            mIsInit = true;
            // Drops the row text once parsed; mIsInit prevents any further Init.
            dataRow = string.Empty;
        }
        #endregion
    }
}
