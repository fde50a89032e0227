/*
 * Holds one row of the rank honor task table: ID, HonorNeed, two currency amounts, then three item
 * ids and three counts, ten tab-separated columns in all. Load parses the row at once, or in
 * delay-load mode stores it and parses only the ID. In that case Init fills the other fields on
 * the first getter call, while ID and GetId never trigger the parse.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///段位任务
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LadderHonor.xml
///</summary>

namespace Garrevex
{
	public class Tab_LadderHonor : IDataUnit
	{
        //Id
        private int m_ID;
        //段位荣誉任务需求
        private int m_HonorNeed;
        //元宝
        private int m_BangYuan;
        //银币
        private int m_BangYin;
        /// <summary>
        /// Filled from columns 4, 5 and 6, in that order.
        /// </summary>
        private List<int> m_IdItemList = new List<int>();
        /// <summary>
        /// Filled from columns 7 to 9, with index i aligned to index i of m_IdItemList; columns 8
        /// and 5 both land at index 1.
        /// </summary>
        private List<int> m_CountItemList = new List<int>();
        //Id
        public int ID
        {
            get
            {
                // Read directly, because both branches of Load set the ID and no Init is needed.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///段位荣誉任务需求
        ///</summary>
        public int HonorNeed
        {
            get
            {
                // The first read after a delay-mode Load parses the stored row, and later reads
                // return the cached fields.
                if (!mIsInit)
                {
                    Init();
                }
                return m_HonorNeed;
            }
			set
			{
				m_HonorNeed= value;
			}
        }
        ///<summary>
        ///元宝
        ///</summary>
        public int BangYuan
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BangYuan;
            }
			set
			{
				m_BangYuan= value;
			}
        }
        ///<summary>
        ///银币
        ///</summary>
        public int BangYin
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BangYin;
            }
			set
			{
				m_BangYin= value;
			}
        }
        public List<int> IdItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the live list, so a caller that modifies it changes the row for every
                // reader.
                return m_IdItemList;
            }
			set
			{
				m_IdItemList= value;
			}
        }
        public List<int> CountItemList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CountItemList;
            }
			set
			{
				m_CountItemList= value;
			}
        }
        /// <summary>
        /// Expects a fresh instance: the lists are only appended to, so a second call adds three
        /// more entries to each.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, and throws ArgumentOutOfRangeException when
                // the row has no tab.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A row with fewer than ten fields throws IndexOutOfRangeException, and a field that
            // is not a number throws from int.Parse.
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_HonorNeed = int.Parse(strs[1]);
            this.m_BangYuan = int.Parse(strs[2]);
            this.m_BangYin = int.Parse(strs[3]);
            this.m_IdItemList.Add(int.Parse(strs[4]));
            this.m_IdItemList.Add(int.Parse(strs[5]));
            this.m_IdItemList.Add(int.Parse(strs[6]));
            this.m_CountItemList.Add(int.Parse(strs[7]));
            this.m_CountItemList.Add(int.Parse(strs[8]));
            this.m_CountItemList.Add(int.Parse(strs[9]));
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        /// <summary>
        /// False only between a delay-mode Load and the first read of a property other than ID.
        /// </summary>
        private bool mIsInit;
        #region IDataUnit实现
        
        public int GetId()
        {
            return ID;
        }
        #endregion
        /// <summary>
        /// Uses the same column mapping as Load from column 1 onward, so the two must change
        /// together. It clears the stored row after parsing, and mIsInit keeps it from running
        /// twice.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_HonorNeed = int.Parse(strs[1]);
            this.m_BangYuan = int.Parse(strs[2]);
            this.m_BangYin = int.Parse(strs[3]);
            this.m_IdItemList.Add(int.Parse(strs[4]));
            this.m_IdItemList.Add(int.Parse(strs[5]));
            this.m_IdItemList.Add(int.Parse(strs[6]));
            this.m_CountItemList.Add(int.Parse(strs[7]));
            this.m_CountItemList.Add(int.Parse(strs[8]));
            this.m_CountItemList.Add(int.Parse(strs[9]));
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
