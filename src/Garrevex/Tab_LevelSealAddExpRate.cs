/*
 * Holds one two-column row, an ID and an EpxAttr integer, parsed from a tab-separated line. In
 * delay-load mode Load stores the line and parses only the ID. The first EpxAttr read then runs
 * Init, which parses column 1 and discards the line.
 */
#pragma warning disable 1591
using System;
using UnityEngine;
///<summary>
///乖兽封神经验获取百分比
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealAddExpRate.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelSealAddExpRate : IDataUnit
	{
        //ID
        private int m_ID;
        //经验属性加成
        private int m_EpxAttr;
        //ID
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
        ///<summary>
        ///经验属性加成
        ///</summary>
        public int EpxAttr
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EpxAttr;
            }
			set
			{
				m_EpxAttr= value;
			}
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, and a line without a tab throws
                // ArgumentOutOfRangeException.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A line with only one field throws IndexOutOfRangeException at strs[1].
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_EpxAttr = int.Parse(strs[1]);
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
        /// Runs at most once per row, because it sets mIsInit before returning.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_EpxAttr = int.Parse(strs[1]);
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
