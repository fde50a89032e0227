/*
 * Holds one row of a 22-column tab-separated table: text fields, integer settings, a four-entry id
 * list and a five-entry list of floats. Load parses all of it, unless DataProvider.IsDelayLoad is
 * set. In that case Load keeps the raw text and parses only column 0, and the first getter of any
 * other property calls Init to parse the rest. mIsInit and dataRow are the state shared by those
 * two paths. The integer columns go through int.Parse with no culture argument, while the float
 * columns pass CultureInfo.InvariantCulture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 ID, 1 Name, 2 Icon, 3 MenPai, 4 Type, 5 Position, 6 MaxLevel, 7 to 10
    /// UnLockIdList, 11 UnLockValue, 12 TakeEffectType, 13 TakeEffectValue, 14 TakeEffectValueSec,
    /// 15 StrDescId, 16 to 20 DescParamList, 21 BorderType.
    /// </summary>
    public class Tab_LingGangSkillBase : IDataUnit
    {

        private int m_ID;
        /// <summary>
        /// This getter skips Init, because both Load branches set the ID. GetId relies on that to
        /// read the key of a delayed row.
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

        private string m_Name;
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
            // Setters leave mIsInit unchanged. In delayed mode, a value set before any getter runs
            // is replaced when a later getter calls Init.
            set
            {
                m_Name = value;

            }

        }

        private string m_Icon;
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

        private int m_MenPai;
        public int MenPai
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MenPai;
            }
            set
            {
                m_MenPai = value;

            }

        }

        private int m_Type;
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

        private int m_Position;
        public int Position
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Position;
            }
            set
            {
                m_Position = value;

            }

        }

        private int m_MaxLevel;
        public int MaxLevel
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;

            }

        }

        /// <summary>
        /// Four entries read in order from columns 7 to 10, so index i is column 7 + i.
        /// </summary>
        private List<int> m_UnLockIdList = new List<int>();
        public List<int> UnLockIdList
        {
            // Returns the stored list, not a copy, so a caller's edits are seen by every later
            // reader of this row.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockIdList;
            }
            set
            {
                m_UnLockIdList = value;

            }

        }

        private int m_UnLockValue;
        public int UnLockValue
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockValue;
            }
            set
            {
                m_UnLockValue = value;

            }

        }

        private int m_TakeEffectType;
        public int TakeEffectType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectType;
            }
            set
            {
                m_TakeEffectType = value;

            }

        }

        private int m_TakeEffectValue;
        public int TakeEffectValue
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectValue;
            }
            set
            {
                m_TakeEffectValue = value;

            }

        }

        private int m_TakeEffectValueSec;
        public int TakeEffectValueSec
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectValueSec;
            }
            set
            {
                m_TakeEffectValueSec = value;

            }

        }

        private int m_StrDescId;
        public int StrDescId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrDescId;
            }
            set
            {
                m_StrDescId = value;

            }

        }

        /// <summary>
        /// Five entries read in order from columns 16 to 20, so index i is column 16 + i.
        /// </summary>
        private List<float> m_DescParamList = new List<float>();
        /// <summary>
        /// The entries are floats parsed with float.Parse using the invariant culture, so the
        /// decimal separator the table is read with does not depend on the device locale.
        /// </summary>
        public List<float> DescParamList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DescParamList;
            }
            set
            {
                m_DescParamList = value;

            }

        }

        private int m_BorderType;
        public int BorderType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BorderType;
            }
            set
            {
                m_BorderType = value;

            }

        }

        /// <summary>
        /// Raw row text, held only in delayed mode until Init consumes it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before reading anything but ID. In delayed mode a row without a tab makes
        /// Substring throw on IndexOf's -1. In eager mode a second call appends a second set of
        /// entries to both lists. A row shorter than 22 fields throws IndexOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_ID = int.Parse(dataArray[0]);
            m_Name = dataArray[1];
            m_Icon = dataArray[2];
            m_MenPai = int.Parse(dataArray[3]);
            m_Type = int.Parse(dataArray[4]);
            m_Position = int.Parse(dataArray[5]);
            m_MaxLevel = int.Parse(dataArray[6]);
            m_UnLockIdList.Add(int.Parse(dataArray[7]));
            m_UnLockIdList.Add(int.Parse(dataArray[8]));
            m_UnLockIdList.Add(int.Parse(dataArray[9]));
            m_UnLockIdList.Add(int.Parse(dataArray[10]));
            m_UnLockValue = int.Parse(dataArray[11]);
            m_TakeEffectType = int.Parse(dataArray[12]);
            m_TakeEffectValue = int.Parse(dataArray[13]);
            m_TakeEffectValueSec = int.Parse(dataArray[14]);
            m_StrDescId = int.Parse(dataArray[15]);
            // A column that is not a valid invariant-culture number, such as an empty field, makes
            // float.Parse throw.
            m_DescParamList.Add(float.Parse(dataArray[16], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[17], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[18], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[19], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[20], CultureInfo.InvariantCulture));
            // Column 21 is the highest index read, which is why a row needs 22 fields.
            m_BorderType = int.Parse(dataArray[21]);
            // Setting the flag here keeps every getter from calling Init on the empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// If this is still false because Load never ran, a getter sends an empty dataRow to Init,
        /// whose Split gives one element, so index 1 throws.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Mirrors Load from column 1 on, including the invariant-culture float parsing. A layout
        /// change must be made in both methods.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_Name = dataArray[1];
            m_Icon = dataArray[2];
            m_MenPai = int.Parse(dataArray[3]);
            m_Type = int.Parse(dataArray[4]);
            m_Position = int.Parse(dataArray[5]);
            m_MaxLevel = int.Parse(dataArray[6]);
            m_UnLockIdList.Add(int.Parse(dataArray[7]));
            m_UnLockIdList.Add(int.Parse(dataArray[8]));
            m_UnLockIdList.Add(int.Parse(dataArray[9]));
            m_UnLockIdList.Add(int.Parse(dataArray[10]));
            m_UnLockValue = int.Parse(dataArray[11]);
            m_TakeEffectType = int.Parse(dataArray[12]);
            m_TakeEffectValue = int.Parse(dataArray[13]);
            m_TakeEffectValueSec = int.Parse(dataArray[14]);
            m_StrDescId = int.Parse(dataArray[15]);
            m_DescParamList.Add(float.Parse(dataArray[16], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[17], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[18], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[19], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(dataArray[20], CultureInfo.InvariantCulture));
            m_BorderType = int.Parse(dataArray[21]);
            mIsInit = true;
            // Drops the stored text; mIsInit being true keeps Init from running again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Gives the generic DataInstance base this row type and adds nothing of its own.
    /// </summary>
    public class Tab_LingGangSkillBaseProvider : DataInstance<Tab_LingGangSkillBase>
    {
        public Tab_LingGangSkillBaseProvider()
        {
        }
    }
}
