/*
 * Parses a 15-column tab-separated row into an ID, five single integers, an eight-entry
 * ShowItemList and a DicId. In eager mode Load fills everything at once. When
 * DataProvider.IsDelayLoad is true, Load keeps the row and reads only the ID. The first read of
 * any other property then calls Init to parse columns 1 to 14 and release the row.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_SYHXianYuShengHuiAward : IDataUnit
    {
        /// <summary>
        /// Filled from columns 6 through 13, so ShowItemList[k] comes from column 6+k; for k=7 that
        /// is column 13, just before DicId in column 14.
        /// </summary>
        private List<int> m_ShowItemList = new List<int>();
        private int m_ID;
        private int m_AwardIdex;
        private int m_LevelLimit;
        private int m_Parm;
        private int m_ParmSec;
        private int m_XianYuId;
        private int m_DicId;
        private string dataRow = string.Empty;
        private bool mIsInit = false;

        /// <summary>
        /// ID is set by both Load paths and needs no Init check.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int AwardIdex
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AwardIdex;
            }
            set { m_AwardIdex = value; }
        }

        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
            set { m_LevelLimit = value; }
        }

        public int Parm
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Parm;
            }
            set { m_Parm = value; }
        }

        public int ParmSec
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ParmSec;
            }
            set { m_ParmSec = value; }
        }

        public int XianYuId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_XianYuId;
            }
            set { m_XianYuId = value; }
        }

        /// <summary>
        /// Returns the list object itself, so changes a caller makes to it are seen by every later
        /// reader of this row.
        /// </summary>
        public List<int> ShowItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowItemList;
            }
            set { m_ShowItemList = value; }
        }

        public int DicId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DicId;
            }
            set { m_DicId = value; }
        }

        /// <summary>
        /// Expects at least 15 columns; fewer cause IndexOutOfRangeException, and an empty or
        /// non-numeric cell causes FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed; a row without a tab makes
                // Substring throw.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] temp = dataRow.Split('\t');
            m_ID = Int32.Parse(temp[0]);
            m_AwardIdex = Int32.Parse(temp[1]);
            m_LevelLimit = Int32.Parse(temp[2]);
            m_Parm = Int32.Parse(temp[3]);
            m_ParmSec = Int32.Parse(temp[4]);
            m_XianYuId = Int32.Parse(temp[5]);
            m_ShowItemList.Add(Int32.Parse(temp[6]));
            m_ShowItemList.Add(Int32.Parse(temp[7]));
            m_ShowItemList.Add(Int32.Parse(temp[8]));
            m_ShowItemList.Add(Int32.Parse(temp[9]));
            m_ShowItemList.Add(Int32.Parse(temp[10]));
            m_ShowItemList.Add(Int32.Parse(temp[11]));
            m_ShowItemList.Add(Int32.Parse(temp[12]));
            m_ShowItemList.Add(Int32.Parse(temp[13]));
            m_DicId = Int32.Parse(temp[14]);
            // Without this flag a getter would run Init on the empty dataRow and fail at column 1.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Shares the column layout of the eager branch in Load, starting at column 1 because the
        /// ID is already set.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_AwardIdex = Int32.Parse(temp[1]);
            m_LevelLimit = Int32.Parse(temp[2]);
            m_Parm = Int32.Parse(temp[3]);
            m_ParmSec = Int32.Parse(temp[4]);
            m_XianYuId = Int32.Parse(temp[5]);
            m_ShowItemList.Add(Int32.Parse(temp[6]));
            m_ShowItemList.Add(Int32.Parse(temp[7]));
            m_ShowItemList.Add(Int32.Parse(temp[8]));
            m_ShowItemList.Add(Int32.Parse(temp[9]));
            m_ShowItemList.Add(Int32.Parse(temp[10]));
            m_ShowItemList.Add(Int32.Parse(temp[11]));
            m_ShowItemList.Add(Int32.Parse(temp[12]));
            m_ShowItemList.Add(Int32.Parse(temp[13]));
            m_DicId = Int32.Parse(temp[14]);
            mIsInit = true;
            // Drops the raw row once parsed; the flag set just above keeps Init from running
            // again.
            dataRow = String.Empty;
        }
    }
}
