/*
 * Holds one row of the rank daily mission table in nine tab-separated columns: ID, a StrDic id,
 * three targets, three honor values and ShowId. Load parses everything at once, or in delay-load
 * mode stores the row and parses just the ID. The first read of any other property then calls Init
 * to parse the rest.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///段位活动每日任务
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LadderMission.xml
///</summary>

namespace Garrevex
{
	public class Tab_LadderMission : IDataUnit
	{
        //Id
        private int m_ID;
        //对应StrDic表id
        private int m_IdStrDic;
        /// <summary>
        /// Filled from columns 2, 3 and 4; index i pairs by position with index i of m_HonorList.
        /// </summary>
        private List<int> m_TargetList = new List<int>();
        /// <summary>
        /// Filled from columns 5 to 7; column 6 becomes index 1, beside column 3 in m_TargetList.
        /// </summary>
        private List<int> m_HonorList = new List<int>();
        //展示周期 0—常驻  1—每日
        private int m_ShowId;
        //Id
        public int ID
        {
            get
            {
                // No Init here, because both branches of Load set the ID.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///对应StrDic表id
        ///</summary>
        public int IdStrDic
        {
            get
            {
                // After a delay-mode Load this runs Init once per row; from then on mIsInit is
                // true and the guard is skipped.
                if (!mIsInit)
                {
                    Init();
                }
                return m_IdStrDic;
            }
			set
			{
				m_IdStrDic= value;
			}
        }
        public List<int> TargetList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetList;
            }
			set
			{
				m_TargetList= value;
			}
        }
        public List<int> HonorList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HonorList;
            }
			set
			{
				m_HonorList= value;
			}
        }
        ///<summary>
        ///展示周期 0—常驻  1—每日
        ///</summary>
        public int ShowId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowId;
            }
			set
			{
				m_ShowId= value;
			}
        }
        /// <summary>
        /// Meant for a fresh instance, because the lists are only appended to.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab; a row without a tab throws
                // ArgumentOutOfRangeException.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Column positions are fixed, so a row shorter than nine fields throws
            // IndexOutOfRangeException.
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_IdStrDic = int.Parse(strs[1]);
            this.m_TargetList.Add(int.Parse(strs[2]));
            this.m_TargetList.Add(int.Parse(strs[3]));
            this.m_TargetList.Add(int.Parse(strs[4]));
            this.m_HonorList.Add(int.Parse(strs[5]));
            this.m_HonorList.Add(int.Parse(strs[6]));
            this.m_HonorList.Add(int.Parse(strs[7]));
            this.m_ShowId = int.Parse(strs[8]);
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
        /// Mirrors Load from column 1 onward and then clears the stored row, so the two must stay
        /// in step.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_IdStrDic = int.Parse(strs[1]);
            this.m_TargetList.Add(int.Parse(strs[2]));
            this.m_TargetList.Add(int.Parse(strs[3]));
            this.m_TargetList.Add(int.Parse(strs[4]));
            this.m_HonorList.Add(int.Parse(strs[5]));
            this.m_HonorList.Add(int.Parse(strs[6]));
            this.m_HonorList.Add(int.Parse(strs[7]));
            this.m_ShowId = int.Parse(strs[8]);
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
