/*
 * Holds one row of a tab-separated wing transmog table and turns its text columns into typed
 * fields. Load either parses all thirty columns at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw row and parses only the leading ID. In the delayed case, every property getter
 * except ID checks mIsInit and calls Init on first use. Init parses the stored row once and then
 * drops it. Load must run before any getter, since Init reads the row that Load saved.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_WingTransmog : IDataUnit
    {

        private int m_ID;
        private string m_Name;
        private bool m_IsShowAfterGetting;
        private int m_DescribeID;
        private int m_KPJDesStrID;
        /// <summary>
        /// Filled with exactly two entries, from columns 5 and 6 in that order, so index 0 comes
        /// from column 5.
        /// </summary>
        private List<int> m_UnlockWingDesStrIDList = new List<int>();
        private int m_DictionaryID;
        private int m_UnlockType;
        private int m_UnlockID;
        private int m_CharWingID;
        private int m_EffectID;
        /// <summary>
        /// Filled with four entries from columns 12 through 15, so index 0 of the list comes from
        /// column 12.
        /// </summary>
        private List<int> m_WingModelIDList = new List<int>();
        private string m_IconPath;
        private int m_UnLockItemId;
        private int m_UnLockItemNum;
        private int m_MenuFakeObjID;
        private int m_WingLevel;
        private string m_WingStep;
        private int m_AvatarExp;
        private string m_FakeObjEffect;
        private bool m_HasExtraModel;
        private int m_ExtraModelId;
        private int m_ExtraWingEffectId;
        private int m_ExpireDays;
        private int m_OpenServerDay;
        private bool m_IsShowOnUI;

        

        /// <summary>
        /// Raw tab-separated row, kept only in delayed mode between Load and the first Init. Init
        /// resets it to empty once the row is parsed.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Stays false until every column has been parsed, either by a full Load or by Init. The ID
        /// is already valid while this is false.
        /// </summary>
        private bool mIsInit;


        public int ID
        {
            // Reads no lazy state, so looking a record up by ID never forces the rest of the row
            // to be parsed.
            get
            {
                return m_ID;
            }

            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                // The same check guards every getter below. In delayed mode, the first read of any
                // of them parses all remaining columns at once, not just this one, and any
                // malformed column throws here rather than in Load.
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }

            // Setters write the field without setting mIsInit. In delayed mode, a value assigned
            // before the first getter call is therefore replaced when that call runs Init.
            set
            {
                m_Name = value;
            }
        }

        public bool IsShowAfterGetting
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowAfterGetting;
            }

            set
            {
                m_IsShowAfterGetting = value;
            }
        }

        public int DescribeID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DescribeID;
            }

            set
            {
                m_DescribeID = value;
            }
        }

        public int KPJDesStrID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_KPJDesStrID;
            }

            set
            {
                m_KPJDesStrID = value;
            }
        }

        public List<int> UnlockWingDesStrIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the list object itself, so callers that modify it change this record's
                // data.
                return m_UnlockWingDesStrIDList;
            }

            set
            {
                m_UnlockWingDesStrIDList = value;
            }
        }

        public int DictionaryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DictionaryID;
            }

            set
            {
                m_DictionaryID = value;
            }
        }

        public int UnlockType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockType;
            }

            set
            {
                m_UnlockType = value;
            }
        }

        public int UnlockID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockID;
            }

            set
            {
                m_UnlockID = value;
            }
        }

        public int CharWingID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CharWingID;
            }

            set
            {
                m_CharWingID = value;
            }
        }

        public int EffectID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EffectID;
            }

            set
            {
                m_EffectID = value;
            }
        }

        public List<int> WingModelIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingModelIDList;
            }

            set
            {
                m_WingModelIDList = value;
            }
        }

        public string IconPath
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IconPath;
            }

            set
            {
                m_IconPath = value;
            }
        }

        public int UnLockItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockItemId;
            }

            set
            {
                m_UnLockItemId = value;
            }
        }

        public int UnLockItemNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockItemNum;
            }

            set
            {
                m_UnLockItemNum = value;
            }
        }

        public int MenuFakeObjID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MenuFakeObjID;
            }

            set
            {
                m_MenuFakeObjID = value;
            }
        }

        public int WingLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingLevel;
            }

            set
            {
                m_WingLevel = value;
            }
        }

        public string WingStep
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WingStep;
            }

            set
            {
                m_WingStep = value;
            }
        }

        public int AvatarExp
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AvatarExp;
            }

            set
            {
                m_AvatarExp = value;
            }
        }

        public string FakeObjEffect
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FakeObjEffect;
            }

            set
            {
                m_FakeObjEffect = value;
            }
        }

        public bool HasExtraModel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HasExtraModel;
            }

            set
            {
                m_HasExtraModel = value;
            }
        }

        public int ExtraModelId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtraModelId;
            }

            set
            {
                m_ExtraModelId = value;
            }
        }

        public int ExtraWingEffectId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtraWingEffectId;
            }

            set
            {
                m_ExtraWingEffectId = value;
            }
        }

        public int ExpireDays
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpireDays;
            }

            set
            {
                m_ExpireDays = value;
            }
        }

        public int OpenServerDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenServerDay;
            }

            set
            {
                m_OpenServerDay = value;
            }
        }

        public bool IsShowOnUI
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShowOnUI;
            }

            set
            {
                m_IsShowOnUI = value;
            }
        }

        /// <summary>
        /// Expects one table row with columns separated by tab characters. The load mode comes from
        /// the global DataProvider.IsDelayLoad flag, not from a parameter.
        /// </summary>
        public void Load(string dataRow)
        {

            if (DataProvider.IsDelayLoad)
            {
                // Keeps the row for Init and leaves mIsInit false, which is what makes the getters
                // parse it later.
                this.dataRow = dataRow;
                // Parses only the text before the first tab, so a row "12\tWings\t..." yields ID
                // 12. A row with no tab makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }



            // Needs at least 30 fields (indexes 0 to 29); a shorter row makes an index below throw
            // IndexOutOfRangeException, and extra trailing fields are ignored. int.Parse throws
            // FormatException or OverflowException on a bad number.
            string[] columnData = dataRow.Split('\t');

            m_ID = int.Parse(columnData[0]);

            // Text columns such as this one, IconPath, WingStep and FakeObjEffect are stored as
            // they are, with no trimming or parsing; an empty field stays an empty string.
            m_Name = columnData[1];

            // Matches TRUE without regard to case, so "true" and "True" give true. Anything else,
            // such as "1" or an empty field, gives false.
            m_IsShowAfterGetting = (columnData[2].ToUpper().Equals("TRUE") ? true : false);

            m_DescribeID = int.Parse(columnData[3]);

            m_KPJDesStrID = int.Parse(columnData[4]);

            m_UnlockWingDesStrIDList.Add(int.Parse(columnData[5]));
            m_UnlockWingDesStrIDList.Add(int.Parse(columnData[6]));

            m_DictionaryID = int.Parse(columnData[7]);

            m_UnlockType = int.Parse(columnData[8]);

            m_UnlockID = int.Parse(columnData[9]);

            m_CharWingID = int.Parse(columnData[10]);

            m_EffectID = int.Parse(columnData[11]);

            m_WingModelIDList.Add(int.Parse(columnData[12]));
            m_WingModelIDList.Add(int.Parse(columnData[13]));
            m_WingModelIDList.Add(int.Parse(columnData[14]));
            m_WingModelIDList.Add(int.Parse(columnData[15]));

            m_IconPath = columnData[16];

            m_UnLockItemId = int.Parse(columnData[17]);

            m_UnLockItemNum = int.Parse(columnData[18]);

            m_MenuFakeObjID = int.Parse(columnData[19]);

            m_WingLevel = int.Parse(columnData[20]);

            m_WingStep = columnData[21];

            m_AvatarExp = int.Parse(columnData[22]);

            m_FakeObjEffect = columnData[23];

            m_HasExtraModel = (columnData[24].ToUpper().Equals("TRUE") ? true : false);

            m_ExtraModelId = int.Parse(columnData[25]);

            m_ExtraWingEffectId = int.Parse(columnData[26]);

            m_ExpireDays = int.Parse(columnData[27]);

            m_OpenServerDay = int.Parse(columnData[28]);

            m_IsShowOnUI = (columnData[29].ToUpper().Equals("TRUE") ? true : false);

            // Marks the row as fully parsed so later getter calls skip Init. The delayed branch
            // above returns before it reaches this line.
            mIsInit = true;
        }



        /// <summary>
        /// Goes through the ID property, which never triggers Init, so it is cheap in either load
        /// mode.
        /// </summary>
        public int GetId()
        {
            return this.ID;
        }


        /// <summary>
        /// Runs once, from the first non-ID getter in delayed mode. It repeats Load's column
        /// mapping exactly, so any change to the column layout must be made in both methods.
        /// </summary>
        private void Init()
        {
            // Column 0 is skipped below because Load already parsed the ID from it.
            string[] columnData = dataRow.Split('\t');

            m_Name = columnData[1];

            m_IsShowAfterGetting = (columnData[2].ToUpper().Equals("TRUE") ? true : false);

            m_DescribeID = int.Parse(columnData[3]);

            m_KPJDesStrID = int.Parse(columnData[4]);

            m_UnlockWingDesStrIDList.Add(int.Parse(columnData[5]));
            m_UnlockWingDesStrIDList.Add(int.Parse(columnData[6]));

            m_DictionaryID = int.Parse(columnData[7]);

            m_UnlockType = int.Parse(columnData[8]);

            m_UnlockID = int.Parse(columnData[9]);

            m_CharWingID = int.Parse(columnData[10]);

            m_EffectID = int.Parse(columnData[11]);

            m_WingModelIDList.Add(int.Parse(columnData[12]));
            m_WingModelIDList.Add(int.Parse(columnData[13]));
            m_WingModelIDList.Add(int.Parse(columnData[14]));
            m_WingModelIDList.Add(int.Parse(columnData[15]));

            m_IconPath = columnData[16];

            m_UnLockItemId = int.Parse(columnData[17]);

            m_UnLockItemNum = int.Parse(columnData[18]);

            m_MenuFakeObjID = int.Parse(columnData[19]);

            m_WingLevel = int.Parse(columnData[20]);

            m_WingStep = columnData[21];

            m_AvatarExp = int.Parse(columnData[22]);

            m_FakeObjEffect = columnData[23];

            m_HasExtraModel = (columnData[24].ToUpper().Equals("TRUE") ? true : false);

            m_ExtraModelId = int.Parse(columnData[25]);

            m_ExtraWingEffectId = int.Parse(columnData[26]);

            m_ExpireDays = int.Parse(columnData[27]);

            m_OpenServerDay = int.Parse(columnData[28]);

            m_IsShowOnUI = (columnData[29].ToUpper().Equals("TRUE") ? true : false);

            // Setting the flag here stops Init from running again. That matters because the
            // emptied row would split into a single field and fail at columnData[1].
            mIsInit = true;
            // Releases the raw row text once its values are held in the fields.
            dataRow = string.Empty;
        }
    }
}
