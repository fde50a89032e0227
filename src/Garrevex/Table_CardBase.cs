/*
 * Holds one row of a tab-separated card table with 51 columns: an integer ID, scalar fields in
 * columns 1 to 9, and 41 integer IDs in columns 10 to 50 gathered into one list. Load either
 * parses the whole row at once or, when DataProvider.IsDelayLoad is set, parses only the ID and
 * keeps the raw text. In the delayed case, the first read of any property other than ID runs Init.
 * Init splits the kept text, fills every other field, marks the row initialized and drops the
 * text. Tab_CardBaseProvider ties the row type to DataInstance.
 */
using System.Collections.Generic;
using UnityEngine;
//Tab_CardBase

namespace Garrevex
{
    /// <summary>
    /// Every lazy getter shares the single mIsInit flag, so reading any one of them fills all
    /// fields together. ID and GetId read m_ID directly and never trigger parsing.
    /// </summary>
    public class Tab_CardBase : IDataUnit
    {

        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        private string m_CardName;

        /// <summary>
        /// 卡片名称
        /// </summary>
        public string CardName
        {
            get 
            {
                if (!mIsInit)
                {
                    // Init parses the whole stored row, so after the first call every other getter
                    // returns directly. With non-delayed loading, mIsInit is already true and this
                    // branch is skipped.
                    Init();
                }
                return m_CardName;
            }
            set
            {
                    // Setters write the field without setting mIsInit. In delayed mode, a value
                    // assigned before any getter has run is replaced when the first getter calls
                    // Init, so assign only after a read.
                    m_CardName = value;
            }
        }
        
        private string m_Tips;

        /// <summary>
        /// 描述提示
        /// </summary>
        public string Tips
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Tips;
            }
            set
            {
                    m_Tips = value;
            }
        }
        
        private int m_LogType;

        /// <summary>
        /// 日志标签
        /// </summary>
        public int LogType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LogType;
            }
            set
            {
                    m_LogType = value;
            }
        }
        
        private int m_Quality;

        /// <summary>
        /// 品质
        /// </summary>
        public int Quality
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set
            {
                    m_Quality = value;
            }
        }
        
        private string m_CardImage;

        /// <summary>
        /// 立绘
        /// </summary>
        public string CardImage
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardImage;
            }
            set
            {
                    m_CardImage = value;
            }
        }
        
        private string m_CardIcon;

        /// <summary>
        /// 小图
        /// </summary>
        public string CardIcon
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardIcon;
            }
            set
            {
                    m_CardIcon = value;
            }
        }
        
        /// <summary>
        /// Gets one entry per column from 10 to 50, 41 in all, in column order, so column c lands
        /// at index c - 10; for example, column 50 becomes index 40.
        /// </summary>
        private List<int> m_StarmapID_List = new List<int>();

        /// <summary>
        /// 关联星盘Id
        /// </summary>
        public List<int> StarmapID_List
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                // The getter hands out the stored List itself, so changes a caller makes to it are
                // seen by every later reader of this row.
                return m_StarmapID_List;
            }
            set
            {
                    m_StarmapID_List = value;
            }
        }                        
        
        private int m_CompoundId;

        /// <summary>
        /// 合成道具Id
        /// </summary>
        public int CompoundId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompoundId;
            }
            set
            {
                    m_CompoundId = value;
            }
        }
        
        private int m_DecomposeId;

        /// <summary>
        /// 分解道具Id
        /// </summary>
        public int DecomposeId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DecomposeId;
            }
            set
            {
                    m_DecomposeId = value;
            }
        }
        
        private int m_GetWayStrId;

        /// <summary>
        /// 提示文字使用的key值
        /// </summary>
        public int GetWayStrId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GetWayStrId;
            }
            set
            {
                    m_GetWayStrId = value;
            }
        }                

        // 记录是否延时加载
        private bool mIsInit = false;

        // 空字符串，用来refresh值，减少gc
        private string dataRow = string.Empty;

        /// <summary>
        /// Expects one line of the table with tab-separated columns and is meant to run once per
        /// instance. In non-delayed mode it appends to m_StarmapID_List instead of replacing it, so
        /// a second call would grow the list to 82 entries.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // Only the text before the first tab is parsed, so the ID is ready without
                // splitting the row; for "1001\tName\t..." this yields 1001. A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least 51 columns; fewer throws IndexOutOfRangeException at the
                // first missing index. An empty or non-numeric cell in an int column makes
                // int.Parse throw FormatException.
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_CardName = columns[1];
                m_Tips = columns[2];
                m_LogType = int.Parse(columns[3]);
                m_Quality = int.Parse(columns[4]);
                m_CardImage = columns[5];
                m_CardIcon = columns[6];
                m_CompoundId = int.Parse(columns[7]);
                m_DecomposeId = int.Parse(columns[8]);
                m_GetWayStrId = int.Parse(columns[9]);
                // These 41 appends mirror those in Init one for one. A new column in the table
                // must be added to both paths, or the two loading modes would disagree.
                m_StarmapID_List.Add(int.Parse(columns[10]));
                m_StarmapID_List.Add(int.Parse(columns[11]));
                m_StarmapID_List.Add(int.Parse(columns[12]));
                m_StarmapID_List.Add(int.Parse(columns[13]));
                m_StarmapID_List.Add(int.Parse(columns[14]));
                m_StarmapID_List.Add(int.Parse(columns[15]));
                m_StarmapID_List.Add(int.Parse(columns[16]));
                m_StarmapID_List.Add(int.Parse(columns[17]));
                m_StarmapID_List.Add(int.Parse(columns[18]));
                m_StarmapID_List.Add(int.Parse(columns[19]));
                m_StarmapID_List.Add(int.Parse(columns[20]));
                m_StarmapID_List.Add(int.Parse(columns[21]));
                m_StarmapID_List.Add(int.Parse(columns[22]));
                m_StarmapID_List.Add(int.Parse(columns[23]));
                m_StarmapID_List.Add(int.Parse(columns[24]));
                m_StarmapID_List.Add(int.Parse(columns[25]));
                m_StarmapID_List.Add(int.Parse(columns[26]));
                m_StarmapID_List.Add(int.Parse(columns[27]));
                m_StarmapID_List.Add(int.Parse(columns[28]));
                m_StarmapID_List.Add(int.Parse(columns[29]));
                m_StarmapID_List.Add(int.Parse(columns[30]));
                m_StarmapID_List.Add(int.Parse(columns[31]));
                m_StarmapID_List.Add(int.Parse(columns[32]));
                m_StarmapID_List.Add(int.Parse(columns[33]));
                m_StarmapID_List.Add(int.Parse(columns[34]));
                m_StarmapID_List.Add(int.Parse(columns[35]));
                m_StarmapID_List.Add(int.Parse(columns[36]));
                m_StarmapID_List.Add(int.Parse(columns[37]));
                m_StarmapID_List.Add(int.Parse(columns[38]));
                m_StarmapID_List.Add(int.Parse(columns[39]));
                m_StarmapID_List.Add(int.Parse(columns[40]));
                m_StarmapID_List.Add(int.Parse(columns[41]));
                m_StarmapID_List.Add(int.Parse(columns[42]));
                m_StarmapID_List.Add(int.Parse(columns[43]));
                m_StarmapID_List.Add(int.Parse(columns[44]));
                m_StarmapID_List.Add(int.Parse(columns[45]));
                m_StarmapID_List.Add(int.Parse(columns[46]));
                m_StarmapID_List.Add(int.Parse(columns[47]));
                m_StarmapID_List.Add(int.Parse(columns[48]));
                m_StarmapID_List.Add(int.Parse(columns[49]));
                m_StarmapID_List.Add(int.Parse(columns[50]));
                // Marking the row initialized keeps the getters from calling Init, which would
                // otherwise split the empty dataRow and fail at columns[1].
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Returns the ID through the property, which does not check mIsInit, so keying rows by ID
        /// never forces the rest of the row to parse.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Runs only in delayed mode, from the first getter call. It skips column 0 because Load
        /// already parsed the ID, and it appends to m_StarmapID_List, which is empty unless
        /// replaced through the setter.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_CardName = columns[1];
            m_Tips = columns[2];
            m_LogType = int.Parse(columns[3]);
            m_Quality = int.Parse(columns[4]);
            m_CardImage = columns[5];
            m_CardIcon = columns[6];
            m_CompoundId = int.Parse(columns[7]);
            m_DecomposeId = int.Parse(columns[8]);
            m_GetWayStrId = int.Parse(columns[9]);
            m_StarmapID_List.Add(int.Parse(columns[10]));
            m_StarmapID_List.Add(int.Parse(columns[11]));
            m_StarmapID_List.Add(int.Parse(columns[12]));
            m_StarmapID_List.Add(int.Parse(columns[13]));
            m_StarmapID_List.Add(int.Parse(columns[14]));
            m_StarmapID_List.Add(int.Parse(columns[15]));
            m_StarmapID_List.Add(int.Parse(columns[16]));
            m_StarmapID_List.Add(int.Parse(columns[17]));
            m_StarmapID_List.Add(int.Parse(columns[18]));
            m_StarmapID_List.Add(int.Parse(columns[19]));
            m_StarmapID_List.Add(int.Parse(columns[20]));
            m_StarmapID_List.Add(int.Parse(columns[21]));
            m_StarmapID_List.Add(int.Parse(columns[22]));
            m_StarmapID_List.Add(int.Parse(columns[23]));
            m_StarmapID_List.Add(int.Parse(columns[24]));
            m_StarmapID_List.Add(int.Parse(columns[25]));
            m_StarmapID_List.Add(int.Parse(columns[26]));
            m_StarmapID_List.Add(int.Parse(columns[27]));
            m_StarmapID_List.Add(int.Parse(columns[28]));
            m_StarmapID_List.Add(int.Parse(columns[29]));
            m_StarmapID_List.Add(int.Parse(columns[30]));
            m_StarmapID_List.Add(int.Parse(columns[31]));
            m_StarmapID_List.Add(int.Parse(columns[32]));
            m_StarmapID_List.Add(int.Parse(columns[33]));
            m_StarmapID_List.Add(int.Parse(columns[34]));
            m_StarmapID_List.Add(int.Parse(columns[35]));
            m_StarmapID_List.Add(int.Parse(columns[36]));
            m_StarmapID_List.Add(int.Parse(columns[37]));
            m_StarmapID_List.Add(int.Parse(columns[38]));
            m_StarmapID_List.Add(int.Parse(columns[39]));
            m_StarmapID_List.Add(int.Parse(columns[40]));
            m_StarmapID_List.Add(int.Parse(columns[41]));
            m_StarmapID_List.Add(int.Parse(columns[42]));
            m_StarmapID_List.Add(int.Parse(columns[43]));
            m_StarmapID_List.Add(int.Parse(columns[44]));
            m_StarmapID_List.Add(int.Parse(columns[45]));
            m_StarmapID_List.Add(int.Parse(columns[46]));
            m_StarmapID_List.Add(int.Parse(columns[47]));
            m_StarmapID_List.Add(int.Parse(columns[48]));
            m_StarmapID_List.Add(int.Parse(columns[49]));
            m_StarmapID_List.Add(int.Parse(columns[50]));
            mIsInit = true;
            // Clearing the kept row lets the original string be collected once every field has its
            // own value. The mIsInit flag set just above keeps Init from running again on the
            // empty text.
            dataRow = string.Empty;
        }        
    }
    
    /// <summary>
    /// Closes the generic DataInstance over Tab_CardBase and adds no members of its own.
    /// </summary>
    public class Tab_CardBaseProvider : DataInstance<Tab_CardBase>{
    }
}
