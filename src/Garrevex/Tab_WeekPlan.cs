/*
 * Keeps a key and five integers, taken from columns 1–5 and stored in TimeList in column order.
 * Load fills the list at once, or in delayed mode stores the row and key and leaves the first
 * TimeList read to run Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WeekPlan : IDataUnit
    {
        private int m_Id;
        public int Id {
            set {
                m_Id = value;
            }
            get {
                return m_Id;
            }
        }

        /// <summary>
        /// Never null. After a parse it holds five entries: index 0 from column 1 through index 4
        /// from column 5.
        /// </summary>
        private List<int> m_TimeList = new List<int>();
        public List<int> TimeList {
            set {
                m_TimeList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_TimeList;
            }
        }

        /// <summary>
        /// Each of columns 1–5 must be an integer; a blank cell makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_Id = int.Parse(skillDatas[0]);
            this.m_TimeList.Add(int.Parse(skillDatas[1]));
            this.m_TimeList.Add(int.Parse(skillDatas[2]));
            this.m_TimeList.Add(int.Parse(skillDatas[3]));
            this.m_TimeList.Add(int.Parse(skillDatas[4]));
            this.m_TimeList.Add(int.Parse(skillDatas[5]));
            mIsInit = true;
		}

        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Appends the five values to the list created with the instance, then clears the saved
        /// row.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_TimeList.Add(int.Parse(ss[1]));
            this.m_TimeList.Add(int.Parse(ss[2]));
            this.m_TimeList.Add(int.Parse(ss[3]));
            this.m_TimeList.Add(int.Parse(ss[4]));
            this.m_TimeList.Add(int.Parse(ss[5]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_WeekPlanProvider : DataInstance<Tab_WeekPlan>
    {
    }

}
