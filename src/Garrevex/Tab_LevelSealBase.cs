/*
 * Holds one row of the seal base table: six integer columns separated by tabs for ID, required
 * role level, duration in days, two CopyScene ids and the server-open day. Load parses every
 * column at once, or in delay-load mode stores the row and parses only the ID. The first read of
 * any other property then calls Init, which parses columns 1 to 5 and drops the stored row. The
 * table has no list fields, so a repeated parse overwrites values rather than adding to them.
 */
#pragma warning disable 1591
using System;
using UnityEngine;
///<summary>
///乖兽封神
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealBase.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelSealBase : IDataUnit
	{
        //ID
        private int m_ID;
        //开启所需角色等级
        private int m_LevelLimit;
        //持续天数
        private int m_Duration;
        //高级副本CopyScene编号
        private int m_HighCopySceneId;
        //低级副本CopyScene编号
        private int m_LowCopySceneId;
        //每个服之开服第几天开启封神活动
        private int m_SeverOpenDay;
        //ID
        public int ID
        {
            get
            {
                // Returned without Init because both branches of Load parse the ID, which keeps
                // GetId cheap.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///开启所需角色等级
        ///</summary>
        public int LevelLimit
        {
            get
            {
                // Every non-ID getter shares this guard: after a delay-mode Load, whichever getter
                // runs first parses the entire row, not just its own column.
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
			// Does not set mIsInit, so in delay mode a value set before any getter runs is
			// replaced by Init.
			set
			{
				m_LevelLimit= value;
			}
        }
        ///<summary>
        ///持续天数
        ///</summary>
        public int Duration
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Duration;
            }
			set
			{
				m_Duration= value;
			}
        }
        ///<summary>
        ///高级副本CopyScene编号
        ///</summary>
        public int HighCopySceneId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighCopySceneId;
            }
			set
			{
				m_HighCopySceneId= value;
			}
        }
        ///<summary>
        ///低级副本CopyScene编号
        ///</summary>
        public int LowCopySceneId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LowCopySceneId;
            }
			set
			{
				m_LowCopySceneId= value;
			}
        }
        ///<summary>
        ///每个服之开服第几天开启封神活动
        ///</summary>
        public int SeverOpenDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SeverOpenDay;
            }
			set
			{
				m_SeverOpenDay= value;
			}
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "3\t60\t..." gives 3; without a tab,
                // Substring throws ArgumentOutOfRangeException.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A row shorter than six fields throws IndexOutOfRangeException, and a non-integer
            // field throws from int.Parse.
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_LevelLimit = int.Parse(strs[1]);
            this.m_Duration = int.Parse(strs[2]);
            this.m_HighCopySceneId = int.Parse(strs[3]);
            this.m_LowCopySceneId = int.Parse(strs[4]);
            this.m_SeverOpenDay = int.Parse(strs[5]);
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        private bool mIsInit;
        #region IDataUnit实现
        
        public int GetId()
        {
            return ID;
        }
        #endregion
        /// <summary>
        /// Mirrors Load from column 1 onward, so both must be edited together if the columns
        /// change.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_LevelLimit = int.Parse(strs[1]);
            this.m_Duration = int.Parse(strs[2]);
            this.m_HighCopySceneId = int.Parse(strs[3]);
            this.m_LowCopySceneId = int.Parse(strs[4]);
            this.m_SeverOpenDay = int.Parse(strs[5]);
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
