/*
 * Holds one tab-separated row of a scene-type table: an id, a type name, an active flag, a
 * locked-text string id and two unlock type and parameter pairs. Load parses all eight columns at
 * once, or under DataProvider.IsDelayLoad keeps the raw row and parses only the leading id. The
 * first read of any other property runs Init, which parses columns 1 to 7 and clears the stored
 * row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 圣灵副本场景类型，1，2，3，4
    /// </summary>
    public class Tab_ShengLingCopySceneType : IDataUnit
    {
        /// <summary>
        /// id
        /// </summary>
        private int m_Id;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }/// <summary>
        /// 类型名称
        /// </summary>
        private string m_TypeName;

        public string TypeName
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_TypeName;
            }
            set { m_TypeName = value; }
        }/// <summary>
        /// 是否开启
        /// </summary>
        private bool m_IsActive = false;

        /// <summary>
        /// False by default, and whenever column 2 is not a case-insensitive "true".
        /// </summary>
        public bool IsActive
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsActive;
            }
            set { m_IsActive = value; }
        }/// <summary>
        /// 未解锁Str
        /// </summary>
        private int m_LockStrId;

        public int LockStrId
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_LockStrId;
            }
            set { m_LockStrId = value; }
        }/// <summary>
        /// 解锁类型列表
        /// </summary>
        private List<int> m_UnLockTypeList = new List<int>();

        /// <summary>
        /// UnLockTypeList and UnLockParamList are parallel: index 0 of each comes from columns 4
        /// and 5, and index 1 from columns 6 and 7.
        /// </summary>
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
        /// 解锁参数列表
        /// </summary>
        private List<int> m_UnLockParamList = new List<int>();

        public List<int> UnLockParamList
        {
            get
            {
                // 初始化
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockParamList;
            }
            set { m_UnLockParamList = value; }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so "3\t..." gives Id 3; without a
                // tab, Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Needs at least eight columns (indexes 0 to 7), or indexing throws
            // IndexOutOfRangeException.
            string[] _tableContents = dataRow.Split('\t');
            m_Id = int.Parse(_tableContents[0]);
            m_TypeName = _tableContents[1];
            // Upper-casing makes "true" and "True" give true, while "1" or "yes" give false.
            m_IsActive = (_tableContents[2].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_LockStrId = int.Parse(_tableContents[3]);
            // Type and parameter are added alternately, so both lists grow together and keep equal
            // length. Add appends, so reloading the same instance leaves four entries in each
            // list.
            m_UnLockTypeList.Add(int.Parse(_tableContents[4]));
            m_UnLockParamList.Add(int.Parse(_tableContents[5]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[6]));
            m_UnLockParamList.Add(int.Parse(_tableContents[7]));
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
            // Mirrors the eager branch of Load from column 1 on, since Load has already set Id.
            string[] _tableContents = dataRow.Split('\t');
            m_TypeName = _tableContents[1];
            m_IsActive = (_tableContents[2].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
            m_LockStrId = int.Parse(_tableContents[3]);
            m_UnLockTypeList.Add(int.Parse(_tableContents[4]));
            m_UnLockParamList.Add(int.Parse(_tableContents[5]));
            m_UnLockTypeList.Add(int.Parse(_tableContents[6]));
            m_UnLockParamList.Add(int.Parse(_tableContents[7]));

            mIsInit = true;
            dataRow = string.Empty;
        }

        private string dataRow = string.Empty;

        private bool mIsInit;
    }
}
