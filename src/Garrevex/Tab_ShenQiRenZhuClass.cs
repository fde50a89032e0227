/*
 * Holds one tab-separated row of a class table: a name, twelve type ids, a reward id, intro text,
 * an icon, and an opening condition type and parameter. Load fills every field from 19 columns at
 * once, or under DataProvider.IsDelayLoad stores the raw row and parses only the leading ID. The
 * first read of any other property then calls Init, which parses columns 1 to 18 exactly as the
 * eager branch of Load does, sets mIsInit and drops the stored text. Reading GetId or ID never
 * triggers Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 类表
/// </summary>
namespace Garrevex
{
    public class Tab_ShenQiRenZhuClass : IDataUnit
    {
        /// <summary>
        /// 类id
        /// </summary>
        private int m_ID;

        /// <summary>
        /// Readable without Init because Load parses the ID in both loading modes.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }/// <summary>
        /// 称号名
        /// </summary>
        private string m_Name;

        public string Name
        {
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
        /// 包含类型id（功能排序号*10+类型id）
        /// </summary>
        private List<int> m_TypeIdList = new List<int>();

        /// <summary>
        /// Returns the stored list itself, so a caller that adds or removes entries changes this
        /// row for every later reader.
        /// </summary>
        public List<int> TypeIdList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TypeIdList;
            }
            set { m_TypeIdList = value; }
        }/// <summary>
        /// 奖励表id
        /// </summary>
        private int m_RewardId;

        public int RewardId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_RewardId;
            }
            set { m_RewardId = value; }
        }/// <summary>
        /// 介绍文字
        /// </summary>
        private string m_Introduce;

        public string Introduce
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_Introduce;
            }
            set { m_Introduce = value; }
        }/// <summary>
        /// 图标id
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
        /// 开启条件类型
        /// </summary>
        private int m_OpenConditionType;

        public int OpenConditionType
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenConditionType;
            }
            set { m_OpenConditionType = value; }
        }/// <summary>
        /// 开启条件参数
        /// </summary>
        private int m_OpenConditionParam;

        public int OpenConditionParam
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenConditionParam;
            }
            set { m_OpenConditionParam = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only column 0 is parsed here; for example "12\tName\t..." yields ID 12, and the
                // rest stays in dataRow until a lazy getter runs.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least 19 columns (indexes 0 to 18), or indexing the split array
            // throws IndexOutOfRangeException.
            string[] _tableContents = dataRow.Split('\t');
            m_ID = int.Parse(_tableContents[0]);
            m_Name = _tableContents[1];
            // Columns 2 to 13 are appended in column order, so index 0 of TypeIdList comes from
            // column 2 and index 11 from column 13. Add appends rather than replaces, so loading
            // the same instance twice leaves 24 entries.
            m_TypeIdList.Add(int.Parse(_tableContents[2]));
            m_TypeIdList.Add(int.Parse(_tableContents[3]));
            m_TypeIdList.Add(int.Parse(_tableContents[4]));
            m_TypeIdList.Add(int.Parse(_tableContents[5]));
            m_TypeIdList.Add(int.Parse(_tableContents[6]));
            m_TypeIdList.Add(int.Parse(_tableContents[7]));
            m_TypeIdList.Add(int.Parse(_tableContents[8]));
            m_TypeIdList.Add(int.Parse(_tableContents[9]));
            m_TypeIdList.Add(int.Parse(_tableContents[10]));
            m_TypeIdList.Add(int.Parse(_tableContents[11]));
            m_TypeIdList.Add(int.Parse(_tableContents[12]));
            m_TypeIdList.Add(int.Parse(_tableContents[13]));
            m_RewardId = int.Parse(_tableContents[14]);
            m_Introduce = _tableContents[15];
            m_Icon = _tableContents[16];
            m_OpenConditionType = int.Parse(_tableContents[17]);
            m_OpenConditionParam = int.Parse(_tableContents[18]);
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
            // Column 0 is skipped because Load already set m_ID. The column indexes here must stay
            // in step with the eager branch of Load.
            string[] _tableContents = dataRow.Split('\t');
            m_Name = _tableContents[1];
            m_TypeIdList.Add(int.Parse(_tableContents[2]));
            m_TypeIdList.Add(int.Parse(_tableContents[3]));
            m_TypeIdList.Add(int.Parse(_tableContents[4]));
            m_TypeIdList.Add(int.Parse(_tableContents[5]));
            m_TypeIdList.Add(int.Parse(_tableContents[6]));
            m_TypeIdList.Add(int.Parse(_tableContents[7]));
            m_TypeIdList.Add(int.Parse(_tableContents[8]));
            m_TypeIdList.Add(int.Parse(_tableContents[9]));
            m_TypeIdList.Add(int.Parse(_tableContents[10]));
            m_TypeIdList.Add(int.Parse(_tableContents[11]));
            m_TypeIdList.Add(int.Parse(_tableContents[12]));
            m_TypeIdList.Add(int.Parse(_tableContents[13]));
            m_RewardId = int.Parse(_tableContents[14]);
            m_Introduce = _tableContents[15];
            m_Icon = _tableContents[16];
            m_OpenConditionType = int.Parse(_tableContents[17]);
            m_OpenConditionParam = int.Parse(_tableContents[18]);

            mIsInit = true;
            // Setting mIsInit and then clearing the row means later getter reads return the parsed
            // fields without touching dataRow again.
            dataRow = string.Empty;
        }

        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; it is empty otherwise.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// False until every column is parsed; each lazy getter checks it before returning its
        /// field.
        /// </summary>
        private bool mIsInit;
    }
}
