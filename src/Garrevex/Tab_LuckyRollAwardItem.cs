/*
 * Holds one row of a seven-column tab-separated table: an int ID followed by six int columns
 * (parmsec, LevelLimit, ItemID, Weight, Index, RollType). With DataProvider.IsDelayLoad false,
 * Load parses all seven at once. Otherwise Load parses only ID and stores the row, and the first
 * read of any other property runs Init to parse columns 1 to 6. mIsInit records whether that parse
 * has happened.
 */
using System;

namespace Garrevex
{
    public class Tab_LuckyRollAwardItem : IDataUnit
    {
        private int m_ID;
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
        /// parmsec maps to column 1 and is parsed as an int like the other columns.
        /// </summary>
        private int m_parmsec;
        public int parmsec
        {
            set
            {
                m_parmsec = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_parmsec;
            }
        }
        
        private int m_LevelLimit;
        public int LevelLimit
        {
            set
            {
                m_LevelLimit = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
        }
        
        private int m_ItemID;
        public int ItemID
        {
            set
            {
                m_ItemID = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
        }
        
        /// <summary>
        /// Weight is column 4 parsed as an int. Zero or negative values are accepted as written,
        /// because no range check is made.
        /// </summary>
        private int m_Weight;
        public int Weight
        {
            set
            {
                m_Weight = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Weight;
            }
        }
        
        private int m_Index;
        public int Index
        {
            set
            {
                m_Index = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Index;
            }
        }
        
        private int m_RollType;
        public int RollType
        {
            set
            {
                m_RollType = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RollType;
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
                // IndexOf('\t') gives the length of the ID text, so for "305\t..." Substring(0, 3)
                // yields "305".
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // Columns map in order: 1 parmsec, 2 LevelLimit, 3 ItemID, 4 Weight, 5 Index, 6
                // RollType. Any columns past index 6 are ignored.
                string[] dataRowSplit = dataRow.Split('\t');
                m_ID = int.Parse(dataRowSplit[0]);
                m_parmsec = int.Parse(dataRowSplit[1]);
                m_LevelLimit = int.Parse(dataRowSplit[2]);
                m_ItemID = int.Parse(dataRowSplit[3]);
                m_Weight = int.Parse(dataRowSplit[4]);
                m_Index = int.Parse(dataRowSplit[5]);
                m_RollType = int.Parse(dataRowSplit[6]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the ID field directly. Both Load branches set ID, so this never forces the lazy
        /// parse.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            // Runs only from a getter while mIsInit is false, so dataRow still holds the row
            // stored by Load.
            string[] dataRowSplit = dataRow.Split('\t');
            m_parmsec = int.Parse(dataRowSplit[1]);
            m_LevelLimit = int.Parse(dataRowSplit[2]);
            m_ItemID = int.Parse(dataRowSplit[3]);
            m_Weight = int.Parse(dataRowSplit[4]);
            m_Index = int.Parse(dataRowSplit[5]);
            m_RollType = int.Parse(dataRowSplit[6]);
            mIsInit = true;
            // After this the row text is gone, so Init must not run a second time; setting mIsInit
            // just above prevents that.
            dataRow = string.Empty;
        }
        #endregion
    }
}
