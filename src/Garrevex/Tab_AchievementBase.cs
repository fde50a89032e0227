/*
 * Holds one achievement table row that is parsed from a tab-separated line. Load either parses
 * every column at once or, when DataProvider.IsDelayLoad is set, keeps the raw line and reads only
 * the leading ID. With delayed loading, the first read of any property other than ID calls Init.
 * Init parses the remaining columns from the stored line, marks the instance initialised and drops
 * the line. Load must therefore run before any such property is read.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_AchievementBase : IDataUnit
    {
        #region 对应表格属性

        private int m_ID;
        /// <summary>
        /// ID is the only getter without the Init check, because Load sets it in both modes, so
        /// reading it never forces the rest of the row to be parsed.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Name;
        public string Name
        { 
            // Every getter below parses the stored row on its first read when loading was delayed.
            // Setters leave mIsInit alone, so under delayed loading a value assigned before any
            // getter runs is overwritten when Init runs.
            get{ if (mIsInit == false){ Init(); } return m_Name; }
            set { m_Name = value; }
        }

        private int m_StrDictID;
        public int StrDictID
        { 
            get{ if (mIsInit == false){ Init(); } return m_StrDictID; }
            set { m_StrDictID = value; }
        }

        private string m_Icon;
        public string Icon
        { 
            get{ if (mIsInit == false){ Init(); } return m_Icon; }
            set { m_Icon = value; }
        }

        private int m_Type;
        public int Type
        { 
            get{ if (mIsInit == false){ Init(); } return m_Type; }
            set { m_Type = value; }
        }

        private long m_GoalNum;
        public long GoalNum
        { 
            get{ if (mIsInit == false){ Init(); } return m_GoalNum; }
            set { m_GoalNum = value; }
        }

        /// <summary>
        /// Filled from columns 6 and 8, so each parse adds two entries. Entry i pairs with entry i
        /// of ParamTypeList, which is filled from columns 7 and 9.
        /// </summary>
        private List<long> m_ParamList = new List<long>();
        public List<long> ParamList
        { 
            get{ if (mIsInit == false){ Init(); } return m_ParamList; }
            set { m_ParamList = value; }
        }

        private List<int> m_ParamTypeList = new List<int>();
        public List<int> ParamTypeList
        { 
            get{ if (mIsInit == false){ Init(); } return m_ParamTypeList; }
            set { m_ParamTypeList = value; }
        }

        /// <summary>
        /// The three bonus lists are parallel: index 0 of the type, ID and num lists comes from
        /// columns 10, 11 and 12, and index 1 comes from columns 13, 14 and 15.
        /// </summary>
        private List<int> m_BonusTypeList = new List<int>();
        public List<int> BonusTypeList
        { 
            get{ if (mIsInit == false){ Init(); } return m_BonusTypeList; }
            set { m_BonusTypeList = value; }
        }

        private List<int> m_BonusIDList = new List<int>();
        public List<int> BonusIDList
        { 
            get{ if (mIsInit == false){ Init(); } return m_BonusIDList; }
            set { m_BonusIDList = value; }
        }

        private List<int> m_BonusNumList = new List<int>();
        public List<int> BonusNumList
        { 
            get{ if (mIsInit == false){ Init(); } return m_BonusNumList; }
            set { m_BonusNumList = value; }
        }

        private int m_AchievementPoint;
        public int AchievementPoint
        { 
            get{ if (mIsInit == false){ Init(); } return m_AchievementPoint; }
            set { m_AchievementPoint = value; }
        }

        private int m_ClassID;
        public int ClassID
        { 
            get{ if (mIsInit == false){ Init(); } return m_ClassID; }
            set { m_ClassID = value; }
        }

        private int m_SubClassID;
        public int SubClassID
        { 
            get{ if (mIsInit == false){ Init(); } return m_SubClassID; }
            set { m_SubClassID = value; }
        }

        private bool m_ShowAtClient;
        public bool ShowAtClient
        { 
            get{ if (mIsInit == false){ Init(); } return m_ShowAtClient; }
            set { m_ShowAtClient = value; }
        }

        private bool m_IsSendSystemShout;
        public bool IsSendSystemShout
        { 
            get{ if (mIsInit == false){ Init(); } return m_IsSendSystemShout; }
            set { m_IsSendSystemShout = value; }
        }

        private bool m_ShowNearList;
        public bool ShowNearList
        { 
            get{ if (mIsInit == false){ Init(); } return m_ShowNearList; }
            set { m_ShowNearList = value; }
        }

        private int m_StrDictionaryID;
        public int StrDictionaryID
        { 
            get{ if (mIsInit == false){ Init(); } return m_StrDictionaryID; }
            set { m_StrDictionaryID = value; }
        }
        #endregion

        /// <summary>
        /// False until all columns are parsed, either by an eager Load or by Init; every getter
        /// except ID checks it.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// An eager parse needs at least 23 columns (0 to 22). Extra columns are ignored, and fewer
        /// throw IndexOutOfRangeException. A bad number makes int.Parse or long.Parse throw.
        /// Calling Load again appends to the lists instead of replacing them.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab as the ID, so "1001\tName..." gives IndexOf
                // 4, Substring "1001" and ID 1001. A line with no tab makes IndexOf return -1, and
                // Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                // Returns with mIsInit still false, so the first property read parses the rest of
                // the line.
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_Name = fields[1];
            m_StrDictID = int.Parse(fields[2]);
            m_Icon = fields[3];
            m_Type = int.Parse(fields[4]);
            m_GoalNum = long.Parse(fields[5]);
            m_ParamList.Add(long.Parse(fields[6]));
            m_ParamTypeList.Add(int.Parse(fields[7]));
            m_ParamList.Add(long.Parse(fields[8]));
            m_ParamTypeList.Add(int.Parse(fields[9]));
            m_BonusTypeList.Add(int.Parse(fields[10]));
            m_BonusIDList.Add(int.Parse(fields[11]));
            m_BonusNumList.Add(int.Parse(fields[12]));
            m_BonusTypeList.Add(int.Parse(fields[13]));
            m_BonusIDList.Add(int.Parse(fields[14]));
            m_BonusNumList.Add(int.Parse(fields[15]));
            m_AchievementPoint = int.Parse(fields[16]);
            m_ClassID = int.Parse(fields[17]);
            m_SubClassID = int.Parse(fields[18]);
            // A flag is true only when the uppercased column equals "TRUE", so "true" counts but
            // "1", "yes" or an empty column give false.
            m_ShowAtClient = fields[19].ToUpper().Equals("TRUE") ? true : false;
            m_IsSendSystemShout = fields[20].ToUpper().Equals("TRUE") ? true : false;
            m_ShowNearList = fields[21].ToUpper().Equals("TRUE") ? true : false;
            m_StrDictionaryID = int.Parse(fields[22]);
            mIsInit = true;
        }

        /// <summary>
        /// Returns ID, which Load always sets, so this never triggers Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats the eager parse for columns 1 to 22 and skips column 0, since Load already set
        /// ID. If Load never ran, dataRow is empty, Split returns one element and fields[1] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_Name = fields[1];
            m_StrDictID = int.Parse(fields[2]);
            m_Icon = fields[3];
            m_Type = int.Parse(fields[4]);
            m_GoalNum = long.Parse(fields[5]);
            m_ParamList.Add(long.Parse(fields[6]));
            m_ParamTypeList.Add(int.Parse(fields[7]));
            m_ParamList.Add(long.Parse(fields[8]));
            m_ParamTypeList.Add(int.Parse(fields[9]));
            m_BonusTypeList.Add(int.Parse(fields[10]));
            m_BonusIDList.Add(int.Parse(fields[11]));
            m_BonusNumList.Add(int.Parse(fields[12]));
            m_BonusTypeList.Add(int.Parse(fields[13]));
            m_BonusIDList.Add(int.Parse(fields[14]));
            m_BonusNumList.Add(int.Parse(fields[15]));
            m_AchievementPoint = int.Parse(fields[16]);
            m_ClassID = int.Parse(fields[17]);
            m_SubClassID = int.Parse(fields[18]);
            m_ShowAtClient = fields[19].ToUpper().Equals("TRUE") ? true : false;
            m_IsSendSystemShout = fields[20].ToUpper().Equals("TRUE") ? true : false;
            m_ShowNearList = fields[21].ToUpper().Equals("TRUE") ? true : false;
            m_StrDictionaryID = int.Parse(fields[22]);
            mIsInit = true;
            // Drops the stored line once parsed; mIsInit alone decides whether Init runs again.
            dataRow = string.Empty;
        }
    }
}
