/*
 * Holds one row of a tab-separated table whose column 0 is the integer ID. Load either parses
 * every column at once or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only
 * the ID. In that second case, every other getter calls Init on first read, which parses the kept
 * row once and drops it. Columns 1 to 20 fill three six-entry lists and two scalars.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_SYHBonusByStage : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		/// <summary>
		/// Index i holds column 1+i, so index 5 comes from column 6.
		/// </summary>
		private List<int> m_MenPaiAwardList = new List<int>();
		public List<int> MenPaiAwardList
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MenPaiAwardList; 
			}
			// Setters do not set mIsInit. Under delayed loading, a list or value assigned before
			// the first read gets appended to or overwritten when Init runs.
			set { m_MenPaiAwardList = value; }
		}
		private int m_MenPaiNum;
		public int MenPaiNum
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MenPaiNum; 
			}
			set { m_MenPaiNum = value; }
		}
		private int m_MenPaiReal;
		public int MenPaiReal
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MenPaiReal; 
			}
			set { m_MenPaiReal = value; }
		}
		/// <summary>
		/// Index i holds column 9+i, and the same index of ItemNumList holds column 15+i. Index 2,
		/// for example, comes from columns 11 and 17.
		/// </summary>
		private List<int> m_ItemIDList = new List<int>();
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
			set { m_ItemIDList = value; }
		}
		private List<int> m_ItemNumList = new List<int>();
		public List<int> ItemNumList
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ItemNumList; 
			}
			set { m_ItemNumList = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed here, giving the ID without
				// splitting the rest of the row.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_MenPaiAwardList.Add(int.Parse(s[1]));
			m_MenPaiAwardList.Add(int.Parse(s[2]));
			m_MenPaiAwardList.Add(int.Parse(s[3]));
			m_MenPaiAwardList.Add(int.Parse(s[4]));
			m_MenPaiAwardList.Add(int.Parse(s[5]));
			m_MenPaiAwardList.Add(int.Parse(s[6]));
			m_MenPaiNum = int.Parse(s[7]);
			m_MenPaiReal = int.Parse(s[8]);
			m_ItemIDList.Add(int.Parse(s[9]));
			m_ItemIDList.Add(int.Parse(s[10]));
			m_ItemIDList.Add(int.Parse(s[11]));
			m_ItemIDList.Add(int.Parse(s[12]));
			m_ItemIDList.Add(int.Parse(s[13]));
			m_ItemIDList.Add(int.Parse(s[14]));
			m_ItemNumList.Add(int.Parse(s[15]));
			m_ItemNumList.Add(int.Parse(s[16]));
			m_ItemNumList.Add(int.Parse(s[17]));
			m_ItemNumList.Add(int.Parse(s[18]));
			m_ItemNumList.Add(int.Parse(s[19]));
			m_ItemNumList.Add(int.Parse(s[20]));
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				string[] s = dataRow.Split('\t');
				m_MenPaiAwardList.Add(int.Parse(s[1]));
				m_MenPaiAwardList.Add(int.Parse(s[2]));
				m_MenPaiAwardList.Add(int.Parse(s[3]));
				m_MenPaiAwardList.Add(int.Parse(s[4]));
				m_MenPaiAwardList.Add(int.Parse(s[5]));
				m_MenPaiAwardList.Add(int.Parse(s[6]));
				m_MenPaiNum = int.Parse(s[7]);
				m_MenPaiReal = int.Parse(s[8]);
				m_ItemIDList.Add(int.Parse(s[9]));
				m_ItemIDList.Add(int.Parse(s[10]));
				m_ItemIDList.Add(int.Parse(s[11]));
				m_ItemIDList.Add(int.Parse(s[12]));
				m_ItemIDList.Add(int.Parse(s[13]));
				m_ItemIDList.Add(int.Parse(s[14]));
				m_ItemNumList.Add(int.Parse(s[15]));
				m_ItemNumList.Add(int.Parse(s[16]));
				m_ItemNumList.Add(int.Parse(s[17]));
				m_ItemNumList.Add(int.Parse(s[18]));
				m_ItemNumList.Add(int.Parse(s[19]));
				m_ItemNumList.Add(int.Parse(s[20]));
			mIsInit = true;
			// Clearing the row frees its text, and mIsInit keeps Init from running again on the
			// now empty string.
			dataRow = string.Empty;
		}
	}
}
