/*
 * Holds one tab-separated row of a 32-column table: name, icon, MenPai, type, position, max level,
 * skill type, three unlock conditions, primary and secondary take-effect settings, a system id and
 * point count, a description string id and five float description parameters. Load parses the
 * whole row at once, or under DataProvider.IsDelayLoad keeps the raw text and parses only the
 * leading ID. The first read of any lazy property runs Init, which parses columns 1 to 31 exactly
 * as Load does and then clears the stored row. Each unlock condition is spread over four parallel
 * lists that share one index.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex
{
    public class Tab_ShenShiBase : IDataUnit
    {
        /// <summary>
        /// 技能形象id
        /// </summary>
        private int m_ID;

        /// <summary>
        /// Set directly by Load in both modes, so reading ID never calls Init.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }/// <summary>
        /// 名称
        /// </summary>
        private string m_Name;

        public string Name
        {
            // Every lazy getter follows this pattern. A setter call made before the first getter
            // read is overwritten when Init parses the stored row, because the setters do not set
            // mIsInit.
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set { m_Name = value; }
        }/// <summary>
        /// 图标
        /// </summary>
        private string m_Icon;

        public string Icon
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { m_Icon = value; }
        }/// <summary>
        /// 门派
        /// </summary>
        private int m_MenPai;

        public int MenPai
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_MenPai;
            }
            set { m_MenPai = value; }
        }/// <summary>
        /// 神识类型
        /// </summary>
        private int m_Type;

        public int Type
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set { m_Type = value; }
        }/// <summary>
        /// 注灵位置
        /// </summary>
        private int m_Position;

        public int Position
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Position;
            }
            set { m_Position = value; }
        }/// <summary>
        /// 满级等级
        /// </summary>
        private int m_MaxLevel;

        public int MaxLevel
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxLevel;
            }
            set { m_MaxLevel = value; }
        }/// <summary>
        /// 技能类型
        /// </summary>
        private int m_SkillType;

        public int SkillType
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillType;
            }
            set { m_SkillType = value; }
        }/// <summary>
        /// 开启逻辑类型列表
        /// </summary>
        private List<int> m_UnLockLogicList = new List<int>();

        /// <summary>
        /// UnLockLogicList, UnLockTypeList, UnLockIdList and UnLockValueList are parallel. Index i
        /// of each comes from the same four-column group, so the four lists must be read together
        /// by index.
        /// </summary>
        public List<int> UnLockLogicList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockLogicList;
            }
            set { m_UnLockLogicList = value; }
        }/// <summary>
        /// 解锁条件类型列表
        /// </summary>
        private List<int> m_UnLockTypeList = new List<int>();

        public List<int> UnLockTypeList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockTypeList;
            }
            set { m_UnLockTypeList = value; }
        }/// <summary>
        /// 解锁条件ID列表
        /// </summary>
        private List<int> m_UnLockIdList = new List<int>();

        public List<int> UnLockIdList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockIdList;
            }
            set { m_UnLockIdList = value; }
        }/// <summary>
        /// 解锁条件值列表
        /// </summary>
        private List<int> m_UnLockValueList = new List<int>();

        public List<int> UnLockValueList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockValueList;
            }
            set { m_UnLockValueList = value; }
        }/// <summary>
        /// 生效类型
        /// </summary>
        private int m_TakeEffectType;

        /// <summary>
        /// TakeEffectType and TakeEffectValue come from columns 20 and 21, and the secondary pair
        /// from columns 22 and 23. Each is a plain int with no range check.
        /// </summary>
        public int TakeEffectType
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectType;
            }
            set { m_TakeEffectType = value; }
        }/// <summary>
        /// 生效类型参数。当技能表TakeEffectType=1战斗生效，当技能表TakeEffectType=2被动属性生效，当技能表TakeEffectType=3玩法生效
        /// </summary>
        private int m_TakeEffectValue;

        public int TakeEffectValue
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectValue;
            }
            set { m_TakeEffectValue = value; }
        }/// <summary>
        /// 次要生效类型
        /// </summary>
        private int m_TakeEffectTypeSec;

        public int TakeEffectTypeSec
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectTypeSec;
            }
            set { m_TakeEffectTypeSec = value; }
        }/// <summary>
        /// 次要生效类型参数。当技能表TakeEffectType=1战斗生效，当技能表TakeEffectType=2被动属性生效，当技能表TakeEffectType=3玩法生效
        /// </summary>
        private int m_TakeEffectValueSec;

        public int TakeEffectValueSec
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TakeEffectValueSec;
            }
            set { m_TakeEffectValueSec = value; }
        }/// <summary>
        /// 增加系统能力对应系统ID
        /// </summary>
        private int m_AddSystemId;

        public int AddSystemId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_AddSystemId;
            }
            set { m_AddSystemId = value; }
        }/// <summary>
        /// 增加系统能力点数
        /// </summary>
        private int m_AddSystemPoint;

        public int AddSystemPoint
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_AddSystemPoint;
            }
            set { m_AddSystemPoint = value; }
        }/// <summary>
        /// 描述str
        /// </summary>
        private int m_StrDescId;

        public int StrDescId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrDescId;
            }
            set { m_StrDescId = value; }
        }/// <summary>
        /// 描述参数列表
        /// </summary>
        private List<float> m_DescParamList = new List<float>();

        /// <summary>
        /// Five floats from columns 27 to 31 in column order, so index 0 is column 27.
        /// </summary>
        public List<float> DescParamList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_DescParamList;
            }
            set { m_DescParamList = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only column 0 is parsed now; for example a row starting "1001\t" gives ID 1001.
                // A row with no tab makes IndexOf return -1 and Substring throw
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The eager branch reads indexes 0 to 31, so the row must have at least 32
            // tab-separated columns or indexing throws IndexOutOfRangeException; extra columns are
            // ignored.
            string[] _tableContents = dataRow.Split('\t');
            m_ID = int.Parse(_tableContents[0]);
            m_Name = _tableContents[1];
            m_Icon = _tableContents[2];
            m_MenPai = int.Parse(_tableContents[3]);
            m_Type = int.Parse(_tableContents[4]);
            m_Position = int.Parse(_tableContents[5]);
            m_MaxLevel = int.Parse(_tableContents[6]);
            m_SkillType = int.Parse(_tableContents[7]);
            // First unlock condition: columns 8, 9, 10 and 11 go to index 0 of the logic, type, id
            // and value lists.
            m_UnLockLogicList.Add(int.Parse(_tableContents[8]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[9]));
            m_UnLockIdList.Add(int.Parse(_tableContents[10]));
            m_UnLockValueList.Add(int.Parse(_tableContents[11]));
            // The second condition, columns 12 to 15, becomes index 1 of each list. Keeping this
            // add order is what keeps the four lists aligned.
            m_UnLockLogicList.Add(int.Parse(_tableContents[12]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[13]));
            m_UnLockIdList.Add(int.Parse(_tableContents[14]));
            m_UnLockValueList.Add(int.Parse(_tableContents[15]));
            // The third condition, columns 16 to 19, becomes index 2, so each list ends with three
            // entries after one load. Add appends, so a repeated Load on the same instance leaves
            // six.
            m_UnLockLogicList.Add(int.Parse(_tableContents[16]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[17]));
            m_UnLockIdList.Add(int.Parse(_tableContents[18]));
            m_UnLockValueList.Add(int.Parse(_tableContents[19]));
            m_TakeEffectType = int.Parse(_tableContents[20]);
            m_TakeEffectValue = int.Parse(_tableContents[21]);
            m_TakeEffectTypeSec = int.Parse(_tableContents[22]);
            m_TakeEffectValueSec = int.Parse(_tableContents[23]);
            m_AddSystemId = int.Parse(_tableContents[24]);
            m_AddSystemPoint = int.Parse(_tableContents[25]);
            // The description string id is parsed as an int, while the parameters after it are
            // floats.
            m_StrDescId = int.Parse(_tableContents[26]);
            // The five description parameters are parsed with float.Parse.
            m_DescParamList.Add(float.Parse(_tableContents[27], CultureInfo.InvariantCulture));
            // The invariant culture makes a period the decimal separator on every device locale,
            // so a cell such as 1.5 reads as 1.5f; under a comma-decimal locale without it, the
            // same text would not give 1.5.
            m_DescParamList.Add(float.Parse(_tableContents[28], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[29], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[30], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[31], CultureInfo.InvariantCulture));
            mIsInit = true;
            
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 延迟加载
        /// </summary>
        private void Init()
        {
            // Performs the same parsing as the eager branch of Load, except for column 0, which
            // Load already stored. A column change must be made in both places.
            string[] _tableContents = dataRow.Split('\t');
            m_Name = _tableContents[1];
            m_Icon = _tableContents[2];
            m_MenPai = int.Parse(_tableContents[3]);
            m_Type = int.Parse(_tableContents[4]);
            m_Position = int.Parse(_tableContents[5]);
            m_MaxLevel = int.Parse(_tableContents[6]);
            m_SkillType = int.Parse(_tableContents[7]);
            // Builds the same four parallel unlock lists as Load: three groups of four columns,
            // with one index per group.
            m_UnLockLogicList.Add(int.Parse(_tableContents[8]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[9]));
            m_UnLockIdList.Add(int.Parse(_tableContents[10]));
            m_UnLockValueList.Add(int.Parse(_tableContents[11]));
            m_UnLockLogicList.Add(int.Parse(_tableContents[12]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[13]));
            m_UnLockIdList.Add(int.Parse(_tableContents[14]));
            m_UnLockValueList.Add(int.Parse(_tableContents[15]));
            m_UnLockLogicList.Add(int.Parse(_tableContents[16]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[17]));
            m_UnLockIdList.Add(int.Parse(_tableContents[18]));
            m_UnLockValueList.Add(int.Parse(_tableContents[19]));
            m_TakeEffectType = int.Parse(_tableContents[20]);
            m_TakeEffectValue = int.Parse(_tableContents[21]);
            m_TakeEffectTypeSec = int.Parse(_tableContents[22]);
            m_TakeEffectValueSec = int.Parse(_tableContents[23]);
            m_AddSystemId = int.Parse(_tableContents[24]);
            m_AddSystemPoint = int.Parse(_tableContents[25]);
            m_StrDescId = int.Parse(_tableContents[26]);
            // Parsed with the invariant culture as in Load, so lazy and eager loading give the
            // same floats for the same row.
            m_DescParamList.Add(float.Parse(_tableContents[27], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[28], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[29], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[30], CultureInfo.InvariantCulture));
            m_DescParamList.Add(float.Parse(_tableContents[31], CultureInfo.InvariantCulture));

            // mIsInit is set only after all parsing. If a parse throws, the flag stays false and
            // the next getter retries Init with the same row, and any lists filled before the
            // failure receive their entries again.
            mIsInit = true;
            // Clearing the raw row frees it once every field holds its parsed value.
            dataRow = string.Empty;
        }

        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Guards every lazy getter; it is true after an eager Load or a completed Init.
        /// </summary>
        private bool mIsInit;
    }
}
