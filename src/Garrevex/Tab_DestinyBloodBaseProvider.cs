/*
 * Holds one row of a 15-column tab-separated table: ID, a name, two limit values, five passive
 * skill ids, five impact ids and one more id. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row and parses only ID, and the first
 * read of another property calls Init for columns 1 to 14. Each instance is loaded once, since the
 * two lists are appended to rather than replaced.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_DestinyBloodBase : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_LimitBloodId;
		private int m_LimitLevel;
		private List<int> m_PassiveSkillList = new List<int>();
		private List<int> m_ImpactList = new List<int>();
		private int m_BloodPossessedId;
		private bool mIsInit = false;
		private string dataRow = string.Empty;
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
		public int LimitBloodId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LimitBloodId;
			}
			set
			{
				m_LimitBloodId = value;
			}
		}
		public int LimitLevel
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LimitLevel;
			}
			set
			{
				m_LimitLevel = value;
			}
		}
		public List<int> PassiveSkillList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_PassiveSkillList;
			}
			set
			{
				m_PassiveSkillList = value;
			}
		}
		public List<int> ImpactList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ImpactList;
			}
			set
			{
				m_ImpactList = value;
			}
		}
		public int BloodPossessedId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_BloodPossessedId;
			}
			set
			{
				m_BloodPossessedId = value;
			}
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Requires a tab after the ID: for "3\tName\t..." Substring(0, 1) is "3". A row
				// without a tab makes IndexOf return -1, and Substring then throws.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] tokens = dataRow.Split('	');
			m_ID = int.Parse(tokens[0]);
			m_Name = tokens[1];
			m_LimitBloodId = int.Parse(tokens[2]);
			m_LimitLevel = int.Parse(tokens[3]);
			// Columns 4 to 8 fill PassiveSkillList[0..4] and columns 9 to 13 fill
			// ImpactList[0..4], so each list gets five entries per parse.
			m_PassiveSkillList.Add(int.Parse(tokens[4]));
			m_PassiveSkillList.Add(int.Parse(tokens[5]));
			m_PassiveSkillList.Add(int.Parse(tokens[6]));
			m_PassiveSkillList.Add(int.Parse(tokens[7]));
			m_PassiveSkillList.Add(int.Parse(tokens[8]));
			m_ImpactList.Add(int.Parse(tokens[9]));
			m_ImpactList.Add(int.Parse(tokens[10]));
			m_ImpactList.Add(int.Parse(tokens[11]));
			m_ImpactList.Add(int.Parse(tokens[12]));
			m_ImpactList.Add(int.Parse(tokens[13]));
			m_BloodPossessedId = int.Parse(tokens[14]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private void Init()
		{
			// Same column mapping as Load minus column 0, which the delay path already parsed.
			string[] tokens = dataRow.Split('	');
			m_Name = tokens[1];
			m_LimitBloodId = int.Parse(tokens[2]);
			m_LimitLevel = int.Parse(tokens[3]);
			m_PassiveSkillList.Add(int.Parse(tokens[4]));
			m_PassiveSkillList.Add(int.Parse(tokens[5]));
			m_PassiveSkillList.Add(int.Parse(tokens[6]));
			m_PassiveSkillList.Add(int.Parse(tokens[7]));
			m_PassiveSkillList.Add(int.Parse(tokens[8]));
			m_ImpactList.Add(int.Parse(tokens[9]));
			m_ImpactList.Add(int.Parse(tokens[10]));
			m_ImpactList.Add(int.Parse(tokens[11]));
			m_ImpactList.Add(int.Parse(tokens[12]));
			m_ImpactList.Add(int.Parse(tokens[13]));
			m_BloodPossessedId = int.Parse(tokens[14]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_DestinyBloodBaseProvider : DataInstance<Tab_DestinyBloodBase>
	{
	}
}
