/*
 * Holds one row of a tab-separated menu table and turns its columns into typed values, either at
 * once or on first use. When DataProvider.IsDelayLoad is off, Load splits the row and fills every
 * field. When it is on, Load keeps the raw text and parses only the leading ID. Every property
 * except ID checks mIsInit and calls Init, which repeats the same column mapping from the stored
 * row and then releases it. A row needs at least 21 columns, because the last value is read from
 * column 20.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_TopLeftMenu : IDataUnit
    {
        /// <summary>
        /// Parsed in both load modes, so reading ID or calling GetId never triggers Init.
        /// </summary>
        private int m_ID;
        private string m_NameLabel;
        private string m_Name;
        private string m_Icon;
        private bool m_IsStillShow;
        private int m_RowNum;
        private int m_FunctionBaseID;
        private int m_SortId;
        private int m_Type;
        /// <summary>
        /// Starts empty and is filled by appending ten values from columns 9 through 18. After one
        /// parse, index 0 holds column 9 and index 9 holds column 18.
        /// </summary>
        private List<int> m_ParamList = new List<int>();
        private int m_UIInfo;
        private int m_DotId;
        /// <summary>
        /// False between a delayed Load and the first lazy property read. The eager branch of Load
        /// and a completed Init both set it.
        /// </summary>
        private bool mIsInit;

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
        /// <summary>
        /// Each lazy getter below follows this pattern: the first read under delayed loading parses
        /// the whole row, not just this field. Setters leave mIsInit unchanged, so a value set
        /// before that first read is overwritten when Init runs.
        /// </summary>
        public string NameLabel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NameLabel;
            }
            set
            {
                m_NameLabel = value;
            }
        }
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        public string Icon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }
        public bool IsStillShow
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsStillShow;
            }
            set
            {
                m_IsStillShow = value;
            }
        }
        public int RowNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RowNum;
            }
            set
            {
                m_RowNum = value;
            }
        }
        public int FunctionBaseID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FunctionBaseID;
            }
            set
            {
                m_FunctionBaseID = value;
            }
        }
        public int SortId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SortId;
            }
            set
            {
                m_SortId = value;
            }
        }
        public int Type
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        public List<int> ParamList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ParamList;
            }
            set
            {
                m_ParamList = value;
            }
        }
        public int UIInfo
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UIInfo;
            }
            set
            {
                m_UIInfo = value;
            }
        }
        public int DotId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DotId;
            }
            set
            {
                m_DotId = value;
            }
        }

        /// <summary>
        /// Fills the entry from one tab-separated row. The eager branch throws
        /// IndexOutOfRangeException if the row has fewer than 21 columns.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Delayed mode parses only the text before the first tab. A row with no tab makes
                // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty columns, so two adjacent tabs still count as a column and the
            // fixed indexes below stay aligned.
            string[] sArray = dataRow.Split('\t');
            m_ID = int.Parse(sArray[0]);
            m_NameLabel = sArray[1];
            m_Name = sArray[2];
            m_Icon = sArray[3];
            // The match ignores case: "true", "True" and "TRUE" give true. Any other text,
            // including "1" or an empty cell, gives false.
            m_IsStillShow = sArray[4].ToUpper().Equals("TRUE") ? true : false;
            // Numeric columns must hold integer text. int.Parse throws FormatException on empty or
            // non-numeric text, and fields assigned earlier keep their values.
            m_RowNum = int.Parse(sArray[5]);
            m_FunctionBaseID = int.Parse(sArray[6]);
            m_SortId = int.Parse(sArray[7]);
            m_Type = int.Parse(sArray[8]);
            m_ParamList.Add(int.Parse(sArray[9]));
            m_ParamList.Add(int.Parse(sArray[10]));
            m_ParamList.Add(int.Parse(sArray[11]));
            m_ParamList.Add(int.Parse(sArray[12]));
            m_ParamList.Add(int.Parse(sArray[13]));
            m_ParamList.Add(int.Parse(sArray[14]));
            m_ParamList.Add(int.Parse(sArray[15]));
            m_ParamList.Add(int.Parse(sArray[16]));
            m_ParamList.Add(int.Parse(sArray[17]));
            m_ParamList.Add(int.Parse(sArray[18]));
            m_UIInfo = int.Parse(sArray[19]);
            m_DotId = int.Parse(sArray[20]);
            // Set only after every column has parsed, so the getters skip Init from here on.
            mIsInit = true;
        }


        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init, which resets it to
        /// empty.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Returns ID, which is never parsed lazily, so calling this does not force the rest of the
        /// row to be parsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats the eager branch of Load for columns 1 through 20. Column 0 is skipped because
        /// the delayed Load already parsed ID from it. Any change to the column layout must be made
        /// here and in Load alike.
        /// </summary>
        private void Init()
        {
            string[] sArray = dataRow.Split('\t');
            m_NameLabel = sArray[1];
            m_Name = sArray[2];
            m_Icon = sArray[3];
            m_IsStillShow = sArray[4].ToUpper().Equals("TRUE") ? true : false;
            m_RowNum = int.Parse(sArray[5]);
            m_FunctionBaseID = int.Parse(sArray[6]);
            m_SortId = int.Parse(sArray[7]);
            m_Type = int.Parse(sArray[8]);
            m_ParamList.Add(int.Parse(sArray[9]));
            m_ParamList.Add(int.Parse(sArray[10]));
            m_ParamList.Add(int.Parse(sArray[11]));
            m_ParamList.Add(int.Parse(sArray[12]));
            m_ParamList.Add(int.Parse(sArray[13]));
            m_ParamList.Add(int.Parse(sArray[14]));
            m_ParamList.Add(int.Parse(sArray[15]));
            m_ParamList.Add(int.Parse(sArray[16]));
            m_ParamList.Add(int.Parse(sArray[17]));
            m_ParamList.Add(int.Parse(sArray[18]));
            m_UIInfo = int.Parse(sArray[19]);
            m_DotId = int.Parse(sArray[20]);
            mIsInit = true;
            // Once the flag is set the stored text is no longer read, so it is released.
            dataRow = string.Empty;
        }
    }
}
