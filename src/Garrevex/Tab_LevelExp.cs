/*
 * Holds one row of the experience-per-level table in three tab-separated columns: LevelID, Level,
 * and an Exp value parsed as long. In delay-load mode Load keeps the row and parses only LevelID,
 * and the first read of Level or Exp runs Init.
 */
#pragma warning disable 1591
using System;
using UnityEngine;
///<summary>
///经验等级表
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelExp.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelExp : IDataUnit
	{
		//等级ID
		public int LevelID{get;set;}
        //等级
        private int m_Level;
        //经验值
        private long m_Exp;
        ///<summary>
        ///等级
        ///</summary>
        public int Level
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Level;
            }
			set
			{
				m_Level= value;
			}
        }
        ///<summary>
        ///经验值
        ///</summary>
        public long Exp
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
			set
			{
				m_Exp= value;
			}
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // LevelID is an auto-property with no Init guard, so GetId never forces the full
                // parse; its value is the text before the first tab.
                this.LevelID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            this.LevelID = int.Parse(strs[0]);
            this.m_Level = int.Parse(strs[1]);
            // Uses long.Parse, so this column accepts values beyond the int range.
            this.m_Exp = long.Parse(strs[2]);
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        private bool mIsInit;
        #region IDataUnit实现
        
        public int GetId()
        {
            return LevelID;
        }
        #endregion
        /// <summary>
        /// Parses columns 1 and 2 of the stored row, sets mIsInit, then drops the row.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_Level = int.Parse(strs[1]);
            this.m_Exp = long.Parse(strs[2]);
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
