/*
 * Holds one parsed row of a fourteen-cell tab-separated table: an ID, two strings, nine integers
 * and a two-entry integer list. Load parses everything at once unless DataProvider.IsDelayLoad is
 * set. In that case only the ID is parsed and the raw text is kept, and the first read of any
 * other property calls Init to finish the parse once. Tab_CurrencyBaseProvider binds the type to
 * the generic DataInstance container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_CurrencyBase : IDataUnit
    {
		private int m_ID;
		private string m_Name;
		private string m_IconPath;
		private int m_LimitType;
		private int m_Limit;
		private int m_EveryLimit;
		private int m_TimeDataID;
		private int m_NumberDataID;
		private int m_DictID;
		private int m_TargetType;
		private List<int> m_TargetParamList = new List<int>();
		private int m_UnlockType;
		private int m_UnlockParam;
		
        /// <summary>
        /// This is the only property without a lazy check, because both branches of Load set m_ID.
        /// </summary>
        public int ID
        {
            get { 
				return m_ID;
			}
            set {
				m_ID = value;
			}
        }

        public string Name
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_Name;
			}
            set
            {
				m_Name = value;
			}
        }

        public string IconPath
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_IconPath;
			}
            set
            {
				m_IconPath = value;
			}
        }

        public int LimitType
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_LimitType;
			}
            set
            {
				m_LimitType = value;
			}
        }

        public int Limit
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_Limit;
			}
            set
            {
				m_Limit = value;
			}
        }

        public int EveryLimit
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_EveryLimit;
			}
            set
            {
				m_EveryLimit = value;
			}
        }

        public int TimeDataID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_TimeDataID;
			}
            set
            {
				m_TimeDataID = value;
			}
        }

        public int NumberDataID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_NumberDataID;
			}
            set
            {
				m_NumberDataID = value;
			}
        }

        public int DictID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_DictID;
			}
            set
            {
				m_DictID = value;
			}
        }

        public int TargetType
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_TargetType;
			}
            set
            {
				m_TargetType = value;
			}
        }

        /// <summary>
        /// Filled from cells 10 and 11, adding two entries per parse. The getter returns the live
        /// list, so a caller that adds to it changes this row's data.
        /// </summary>
        public List<int> TargetParamList
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_TargetParamList;
			}
            set
            {
				m_TargetParamList = value;
			}
        }

        public int UnlockType
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_UnlockType;
			}
            set
            {
				m_UnlockType = value;
			}
        }

        public int UnlockParam
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_UnlockParam;
			}
            set
            {
				m_UnlockParam = value;
			}
        }

        private string dataRow = string.Empty;
        private bool mIsInit = false;

        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
			{
                this.dataRow = dataRow;
				// Reads the ID from the text before the first tab, for example 1003 for a row
				// starting with 1003 and a tab; the rest of the row waits for Init.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Name and IconPath are copied verbatim, so an empty cell yields an empty string,
			// while an empty numeric cell makes int.Parse throw FormatException. A row with fewer
			// than 14 cells throws IndexOutOfRangeException.
			string[] p = dataRow.Split('\t');
			m_ID = int.Parse(p[0]);
			m_Name = p[1];
			m_IconPath = p[2];
			m_LimitType = int.Parse(p[3]);
			m_Limit = int.Parse(p[4]);
			m_EveryLimit = int.Parse(p[5]);
			m_TimeDataID = int.Parse(p[6]);
			m_NumberDataID = int.Parse(p[7]);
			m_DictID = int.Parse(p[8]);
			m_TargetType = int.Parse(p[9]);
			m_TargetParamList.Add(int.Parse(p[10]));
			m_TargetParamList.Add(int.Parse(p[11]));
			m_UnlockType = int.Parse(p[12]);
			m_UnlockParam = int.Parse(p[13]);
			mIsInit = true;
        }
        public int GetId()
        {
            return this.ID;
        }
		
	    /// <summary>
	    /// Parses cells 1-13 from the stored row in the same order as Load, so a change to the
	    /// column layout means editing both methods.
	    /// </summary>
	    private void Init()
        {
            string[] p = dataRow.Split('\t');
			m_Name = p[1];
			m_IconPath = p[2];
			m_LimitType = int.Parse(p[3]);
			m_Limit = int.Parse(p[4]);
			m_EveryLimit = int.Parse(p[5]);
			m_TimeDataID = int.Parse(p[6]);
			m_NumberDataID = int.Parse(p[7]);
			m_DictID = int.Parse(p[8]);
			m_TargetType = int.Parse(p[9]);
			m_TargetParamList.Add(int.Parse(p[10]));
			m_TargetParamList.Add(int.Parse(p[11]));
			m_UnlockType = int.Parse(p[12]);
			m_UnlockParam = int.Parse(p[13]);
			mIsInit = true;
			// The raw text is dropped only after every field is set, so a parse failure partway
			// through leaves dataRow intact.
			dataRow = string.Empty;
        }
    }
    public class Tab_CurrencyBaseProvider : DataInstance <Tab_CurrencyBase> {}
}
