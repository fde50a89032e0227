/*
 * Represents one row of a tab-separated table with 28 columns read: an integer ID, a text name,
 * nineteen mission IDs in columns 2 to 20, four integers in columns 21 to 24, and three text
 * entries in columns 25 to 27. Load parses the whole row unless DataProvider.IsDelayLoad is set.
 * In that case it keeps the row and parses only the ID, and Init parses the rest on the first read
 * of any other property.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_StrengthenSubClass : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		private string m_Name;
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
			set { m_Name = value; }
		}
		/// <summary>
		/// Index i holds column 2+i, so the 19 entries run from index 0 at column 2 to index 18 at
		/// column 20. The list starts empty and is appended to, not cleared.
		/// </summary>
		private List<int> m_MissionIDList = new List<int>();
		public List<int> MissionIDList
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MissionIDList; 
			}
			set { m_MissionIDList = value; }
		}
		private int m_RewardID;
		public int RewardID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_RewardID; 
			}
			set { m_RewardID = value; }
		}
		private int m_RewardCount;
		public int RewardCount
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_RewardCount; 
			}
			set { m_RewardCount = value; }
		}
		private int m_FlagID;
		public int FlagID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_FlagID; 
			}
			set { m_FlagID = value; }
		}
		private int m_MenPaiRequire;
		public int MenPaiRequire
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MenPaiRequire; 
			}
			set { m_MenPaiRequire = value; }
		}
		/// <summary>
		/// Entries are stored as raw strings. Split does not trim, so each entry is the exact text
		/// between tabs.
		/// </summary>
		private List<string> m_PicBackList = new List<string>();
		public List<string> PicBackList
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_PicBackList; 
			}
			set { m_PicBackList = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab. The row needs at least one tab, or
				// Substring throws.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			// Load adds to the lists rather than replacing them, so calling it twice on one
			// instance leaves 38 mission IDs.
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_Name = s[1];
			m_MissionIDList.Add(int.Parse(s[2]));
			m_MissionIDList.Add(int.Parse(s[3]));
			m_MissionIDList.Add(int.Parse(s[4]));
			m_MissionIDList.Add(int.Parse(s[5]));
			m_MissionIDList.Add(int.Parse(s[6]));
			m_MissionIDList.Add(int.Parse(s[7]));
			m_MissionIDList.Add(int.Parse(s[8]));
			m_MissionIDList.Add(int.Parse(s[9]));
			m_MissionIDList.Add(int.Parse(s[10]));
			m_MissionIDList.Add(int.Parse(s[11]));
			m_MissionIDList.Add(int.Parse(s[12]));
			m_MissionIDList.Add(int.Parse(s[13]));
			m_MissionIDList.Add(int.Parse(s[14]));
			m_MissionIDList.Add(int.Parse(s[15]));
			m_MissionIDList.Add(int.Parse(s[16]));
			m_MissionIDList.Add(int.Parse(s[17]));
			m_MissionIDList.Add(int.Parse(s[18]));
			m_MissionIDList.Add(int.Parse(s[19]));
			m_MissionIDList.Add(int.Parse(s[20]));
			m_RewardID = int.Parse(s[21]);
			m_RewardCount = int.Parse(s[22]);
			m_FlagID = int.Parse(s[23]);
			m_MenPaiRequire = int.Parse(s[24]);
			m_PicBackList.Add(s[25]);
			m_PicBackList.Add(s[26]);
			m_PicBackList.Add(s[27]);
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
				m_Name = s[1];
				m_MissionIDList.Add(int.Parse(s[2]));
				m_MissionIDList.Add(int.Parse(s[3]));
				m_MissionIDList.Add(int.Parse(s[4]));
				m_MissionIDList.Add(int.Parse(s[5]));
				m_MissionIDList.Add(int.Parse(s[6]));
				m_MissionIDList.Add(int.Parse(s[7]));
				m_MissionIDList.Add(int.Parse(s[8]));
				m_MissionIDList.Add(int.Parse(s[9]));
				m_MissionIDList.Add(int.Parse(s[10]));
				m_MissionIDList.Add(int.Parse(s[11]));
				m_MissionIDList.Add(int.Parse(s[12]));
				m_MissionIDList.Add(int.Parse(s[13]));
				m_MissionIDList.Add(int.Parse(s[14]));
				m_MissionIDList.Add(int.Parse(s[15]));
				m_MissionIDList.Add(int.Parse(s[16]));
				m_MissionIDList.Add(int.Parse(s[17]));
				m_MissionIDList.Add(int.Parse(s[18]));
				m_MissionIDList.Add(int.Parse(s[19]));
				m_MissionIDList.Add(int.Parse(s[20]));
				m_RewardID = int.Parse(s[21]);
				m_RewardCount = int.Parse(s[22]);
				m_FlagID = int.Parse(s[23]);
				m_MenPaiRequire = int.Parse(s[24]);
				m_PicBackList.Add(s[25]);
				m_PicBackList.Add(s[26]);
				m_PicBackList.Add(s[27]);
			// Once mIsInit is set, getters never call Init again, so the cleared dataRow is not
			// parsed again. ID stays readable throughout, since Load set it directly.
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
