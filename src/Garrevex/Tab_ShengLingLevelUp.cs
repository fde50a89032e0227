/*
 * Holds one tab-separated row of a level-up table keyed by level: an item id and count, an effect
 * index, three attribute id and value pairs, three passive skills and three active flags. Load
 * parses all 16 columns at once, or under DataProvider.IsDelayLoad stores the raw row and parses
 * only the leading id. The first read of any other property runs Init, which parses columns 1 to
 * 15 the same way and then clears the stored row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 圣灵升级表
    /// </summary>
    public class Tab_ShengLingLevelUp : IDataUnit
    {
        /// <summary>
        /// 等级
        /// </summary>
        private int m_Id;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }/// <summary>
        /// 道具ID
        /// </summary>
        private int m_ItemId;

        public int ItemId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set { m_ItemId = value; }
        }/// <summary>
        /// 道具个数
        /// </summary>
        private int m_ItemCount;

        public int ItemCount
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set { m_ItemCount = value; }
        }/// <summary>
        /// 升级特效序号
        /// </summary>
        private int m_EffectIndex;

        public int EffectIndex
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_EffectIndex;
            }
            set { m_EffectIndex = value; }
        }/// <summary>
        /// 属性列表
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        /// <summary>
        /// AttrIdList and AttrValueList are parallel: index i of both comes from one adjacent
        /// column pair.
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
        }/// <summary>
        /// 属性值列表
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();

        public List<int> AttrValueList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set { m_AttrValueList = value; }
        }/// <summary>
        /// 被动技能列表
        /// </summary>
        private List<int> m_PassiveSkillList = new List<int>();

        public List<int> PassiveSkillList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillList;
            }
            set { m_PassiveSkillList = value; }
        }/// <summary>
        /// 是否被动技能开启列表
        /// </summary>
        private List<int> m_IsActiveList = new List<int>();

        /// <summary>
        /// Holds ints, not bools, from columns 13 to 15. It gets three entries just as
        /// PassiveSkillList does, so the two lists line up by index.
        /// </summary>
        public List<int> IsActiveList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsActiveList;
            }
            set { m_IsActiveList = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Id is the text before the first tab, so "10\t..." gives 10; a row with no tab
                // makes Substring throw ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Needs at least 16 columns (indexes 0 to 15), or indexing throws
            // IndexOutOfRangeException.
            string[] _tableContents = dataRow.Split('\t');
            m_Id = int.Parse(_tableContents[0]);
            m_ItemId = int.Parse(_tableContents[1]);
            m_ItemCount = int.Parse(_tableContents[2]);
            m_EffectIndex = int.Parse(_tableContents[3]);
            // Attribute columns alternate id and value: columns 4/5 become index 0, 6/7 index 1,
            // and 8/9 index 2 of the two lists.
            m_AttrIdList.Add(int.Parse(_tableContents[4]));
            m_AttrValueList.Add(int.Parse(_tableContents[5]));
            m_AttrIdList.Add(int.Parse(_tableContents[6]));
            m_AttrValueList.Add(int.Parse(_tableContents[7]));
            m_AttrIdList.Add(int.Parse(_tableContents[8]));
            m_AttrValueList.Add(int.Parse(_tableContents[9]));
            // Passive skills come from three consecutive columns, 10 to 12, unlike the interleaved
            // attribute pairs.
            m_PassiveSkillList.Add(int.Parse(_tableContents[10]));
            m_PassiveSkillList.Add(int.Parse(_tableContents[11]));
            m_PassiveSkillList.Add(int.Parse(_tableContents[12]));
            // Columns 13 to 15 fill IsActiveList in order after all three skills. Add appends, so
            // loading the same instance twice leaves six entries in each list.
            m_IsActiveList.Add(int.Parse(_tableContents[13]));
            m_IsActiveList.Add(int.Parse(_tableContents[14]));
            m_IsActiveList.Add(int.Parse(_tableContents[15]));
            mIsInit = true;
            
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 延迟加载
        /// </summary>
        private void Init()
        {
            // Uses the same column mapping as the eager branch of Load, minus column 0; both must
            // change together if the layout changes.
            string[] _tableContents = dataRow.Split('\t');
            m_ItemId = int.Parse(_tableContents[1]);
            m_ItemCount = int.Parse(_tableContents[2]);
            m_EffectIndex = int.Parse(_tableContents[3]);
            m_AttrIdList.Add(int.Parse(_tableContents[4]));
            m_AttrValueList.Add(int.Parse(_tableContents[5]));
            m_AttrIdList.Add(int.Parse(_tableContents[6]));
            m_AttrValueList.Add(int.Parse(_tableContents[7]));
            m_AttrIdList.Add(int.Parse(_tableContents[8]));
            m_AttrValueList.Add(int.Parse(_tableContents[9]));
            m_PassiveSkillList.Add(int.Parse(_tableContents[10]));
            m_PassiveSkillList.Add(int.Parse(_tableContents[11]));
            m_PassiveSkillList.Add(int.Parse(_tableContents[12]));
            m_IsActiveList.Add(int.Parse(_tableContents[13]));
            m_IsActiveList.Add(int.Parse(_tableContents[14]));
            m_IsActiveList.Add(int.Parse(_tableContents[15]));

            // If any parse above throws, mIsInit stays false and the next getter runs Init again,
            // re-adding entries to lists that are already partly filled.
            mIsInit = true;
            dataRow = string.Empty;
        }

        /// <summary>
        /// Keeps the raw row only from a delayed Load until Init finishes.
        /// </summary>
        private string dataRow = string.Empty;

        private bool mIsInit;
    }
}
