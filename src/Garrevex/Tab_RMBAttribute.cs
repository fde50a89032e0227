/*
 * Holds one row of a three-column tab-separated table: an Id in column 0 and two ints in columns 1
 * and 2, which ParamList exposes in that order. Load parses the row at once, or under
 * DataProvider.IsDelayLoad stores it and reads only the Id. Init then fills ParamList on first
 * read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_RMBAttribute : IDataUnit
    {
        #region  Definition

        private int m_Id;

        private List<int> m_ParamList = new List<int>();

        #endregion

        #region Methods

        public int Id { get => m_Id; set => m_Id = value; }
        public List<int> ParamList { get { if (!mIsInit) { Init(); } return m_ParamList; } set => m_ParamList = value; }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row without a tab throws here, because IndexOf returns -1.
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            var param = dataRow.Split('\t');
            this.m_Id = int.Parse(param[0]);
			this.m_ParamList.Add(int.Parse(param[1]));
			this.m_ParamList.Add(int.Parse(param[2]));
			mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {

            var param = dataRow.Split('\t');
            // Appends rather than replaces, so ParamList holds exactly two values only because
            // Init runs once per row.
            this.m_ParamList.Add(int.Parse(param[1]));
			this.m_ParamList.Add(int.Parse(param[2]));
			mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion

    }

    public class Tab_RMBAttributeProvider : DataInstance<Tab_RMBAttribute>
    {

    }
}
