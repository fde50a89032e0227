/*
 * Holds one parsed row of a tab-separated table: an integer Id, three integer lists and one
 * integer, read from fifteen cells in fixed order. Load either parses the whole row at once or,
 * when DataProvider.IsDelayLoad is set, keeps the raw text and parses only the Id. On the first
 * read of any other property, Init fills the remaining fields from the stored text and sets
 * mIsInit, so the parse runs once. Tab_CSEvalueRewardProvider plugs this row type into the generic
 * DataInstance container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_CSEvalueReward : IDataUnit
    {
		private int m_Id;
		private List<int> m_ItemIDList = new List<int>();
		private List<int> m_DropIDList = new List<int>();
		private List<int> m_kExpIDList = new List<int>();
		private int m_ExpRewardId;
		
        /// <summary>
        /// Id has no lazy check because both branches of Load set m_Id right away, so reading it
        /// never triggers Init.
        /// </summary>
        public int Id
        {
            get { 
				return m_Id;
			}
            set {
				m_Id = value;
			}
        }

        public List<int> ItemIDList
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_ItemIDList;
			}
            set
            {
				m_ItemIDList = value;
			}
        }

        public List<int> DropIDList
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_DropIDList;
			}
            set
            {
				m_DropIDList = value;
			}
        }

        public List<int> kExpIDList
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_kExpIDList;
			}
            set
            {
				m_kExpIDList = value;
			}
        }

        public int ExpRewardId
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_ExpRewardId;
			}
            set
            {
				m_ExpRewardId = value;
			}
        }

        private string dataRow = string.Empty;
        private bool mIsInit = false;

        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
			{
                this.dataRow = dataRow;
				// Only the text before the first tab is parsed: a row starting with 42 and a tab
				// gives Id 42. A row with no tab makes IndexOf return -1, and Substring then
				// throws ArgumentOutOfRangeException.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Cells 1-3 go to ItemIDList, 4-8 to DropIDList, 9-13 to kExpIDList and 14 to
			// ExpRewardId, adding 3, 5 and 5 list entries. A row with fewer than 15 cells throws
			// IndexOutOfRangeException, and cells past index 14 are ignored.
			string[] p = dataRow.Split('\t');
			m_Id = int.Parse(p[0]);
			m_ItemIDList.Add(int.Parse(p[1]));
			m_ItemIDList.Add(int.Parse(p[2]));
			m_ItemIDList.Add(int.Parse(p[3]));
			m_DropIDList.Add(int.Parse(p[4]));
			m_DropIDList.Add(int.Parse(p[5]));
			m_DropIDList.Add(int.Parse(p[6]));
			m_DropIDList.Add(int.Parse(p[7]));
			m_DropIDList.Add(int.Parse(p[8]));
			m_kExpIDList.Add(int.Parse(p[9]));
			m_kExpIDList.Add(int.Parse(p[10]));
			m_kExpIDList.Add(int.Parse(p[11]));
			m_kExpIDList.Add(int.Parse(p[12]));
			m_kExpIDList.Add(int.Parse(p[13]));
			m_ExpRewardId = int.Parse(p[14]);
			mIsInit = true;
        }
        public int GetId()
        {
            return this.Id;
        }
		
	    /// <summary>
	    /// Runs the same cell mapping as Load, minus the Id that is already parsed, then clears
	    /// dataRow so the raw row text is not kept after parsing.
	    /// </summary>
	    private void Init()
        {
            string[] p = dataRow.Split('\t');
			m_ItemIDList.Add(int.Parse(p[1]));
			m_ItemIDList.Add(int.Parse(p[2]));
			m_ItemIDList.Add(int.Parse(p[3]));
			m_DropIDList.Add(int.Parse(p[4]));
			m_DropIDList.Add(int.Parse(p[5]));
			m_DropIDList.Add(int.Parse(p[6]));
			m_DropIDList.Add(int.Parse(p[7]));
			m_DropIDList.Add(int.Parse(p[8]));
			m_kExpIDList.Add(int.Parse(p[9]));
			m_kExpIDList.Add(int.Parse(p[10]));
			m_kExpIDList.Add(int.Parse(p[11]));
			m_kExpIDList.Add(int.Parse(p[12]));
			m_kExpIDList.Add(int.Parse(p[13]));
			m_ExpRewardId = int.Parse(p[14]);
			mIsInit = true;
			dataRow = string.Empty;
        }
    }
    public class Tab_CSEvalueRewardProvider : DataInstance <Tab_CSEvalueReward> {}
}
