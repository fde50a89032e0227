/*
 * Holds one tab-separated row of a skill table: an ID, a passive skill id, a skill level and two
 * description strings. Load parses all five columns at once, or under DataProvider.IsDelayLoad
 * keeps the raw row and parses only the ID. The first read of another property then runs Init to
 * parse columns 1 to 4 and drop the stored text.
 */
using System;
using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 圣灵技能表
    /// </summary>
    public class Tab_ShengLingSkill : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// Never triggers Init, since Load sets m_ID in both modes.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }/// <summary>
        /// 被动技能Id
        /// </summary>
        private int m_PassiveSkillId;

        public int PassiveSkillId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillId;
            }
            set { m_PassiveSkillId = value; }
        }/// <summary>
        /// 被动技能等级
        /// </summary>
        private int m_SkillLevel;

        public int SkillLevel
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillLevel;
            }
            set { m_SkillLevel = value; }
        }/// <summary>
        /// 解锁描述
        /// </summary>
        private string m_LockDesc;

        public string LockDesc
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_LockDesc;
            }
            set { m_LockDesc = value; }
        }/// <summary>
        /// 升级描述
        /// </summary>
        private string m_LevelUpDesc;

        public string LevelUpDesc
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelUpDesc;
            }
            set { m_LevelUpDesc = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The text before the first tab becomes the ID, so "5\t..." gives 5; a row with no
                // tab makes Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Needs at least five columns; the two description columns are kept as raw text
            // without parsing.
            string[] _tableContents = dataRow.Split('\t');
            m_ID = int.Parse(_tableContents[0]);
            m_PassiveSkillId = int.Parse(_tableContents[1]);
            m_SkillLevel = int.Parse(_tableContents[2]);
            m_LockDesc = _tableContents[3];
            m_LevelUpDesc = _tableContents[4];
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
            // Reparses the stored row from column 1 on, matching the eager branch of Load.
            string[] _tableContents = dataRow.Split('\t');
            m_PassiveSkillId = int.Parse(_tableContents[1]);
            m_SkillLevel = int.Parse(_tableContents[2]);
            m_LockDesc = _tableContents[3];
            m_LevelUpDesc = _tableContents[4];

            mIsInit = true;
            // Clearing the row after mIsInit is set leaves the parsed fields as the only copy and
            // stops further parsing.
            dataRow = string.Empty;
        }

        private string dataRow = string.Empty;

        private bool mIsInit;
    }
}
