/*
 * Holds one row of a tab-separated table: Id, MoneyType, MoneyCost and JieLevel in columns 0 to 3,
 * then five attribute triples in columns 4 to 18. Each triple lands at the same index in
 * AttrIdList, AttrValueList and AttrValueIncList. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row and parses only the id, and Init
 * parses the rest on the first read of another property.
 */
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_SoulPowerLevelUp : IDataUnit
	{
		private int m_Id;
		public int Id
		{
			set
			{
				m_Id = value;
			}
			get
			{
				return m_Id;
			}
		}

		private int m_MoneyType;
		public int MoneyType
		{
			set
			{
				m_MoneyType = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyType;
			}
		}

		private int m_MoneyCost;
		public int MoneyCost
		{
			set
			{
				m_MoneyCost = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyCost;
			}
		}

		private int m_JieLevel;
		public int JieLevel
		{
			set
			{
				m_JieLevel = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_JieLevel;
			}
		}

		private List<int> m_AttrIdList = new List<int>();
		public List<int> AttrIdList
		{
			set
			{
				m_AttrIdList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrIdList;
			}
		}

		private List<int> m_AttrValueList = new List<int>();
		public List<int> AttrValueList
		{
			set
			{
				m_AttrValueList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValueList;
			}
		}

		/// <summary>
		/// The third list of each triple; its length matches the other two, five entries after
		/// parsing.
		/// </summary>
		private List<int> m_AttrValueIncList = new List<int>();
		public List<int> AttrValueIncList
		{
			set
			{
				m_AttrValueIncList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValueIncList;
			}
		}

		/// <summary>
		/// Lists are appended to rather than cleared, so each instance relies on one Load and at
		/// most one Init.
		/// </summary>
		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_Id = int.Parse(data[0]);
			m_MoneyType = int.Parse(data[1]);
			m_MoneyCost = int.Parse(data[2]);
			m_JieLevel = int.Parse(data[3]);
			// Triple i reads columns 4+3i, 5+3i and 6+3i; triple 3, for instance, takes columns
			// 13, 14 and 15. Fewer than 19 columns makes the indexing throw.
			m_AttrIdList.Add(int.Parse(data[4]));
			m_AttrValueList.Add(int.Parse(data[5]));
			m_AttrValueIncList.Add(int.Parse(data[6]));
			m_AttrIdList.Add(int.Parse(data[7]));
			m_AttrValueList.Add(int.Parse(data[8]));
			m_AttrValueIncList.Add(int.Parse(data[9]));
			m_AttrIdList.Add(int.Parse(data[10]));
			m_AttrValueList.Add(int.Parse(data[11]));
			m_AttrValueIncList.Add(int.Parse(data[12]));
			m_AttrIdList.Add(int.Parse(data[13]));
			m_AttrValueList.Add(int.Parse(data[14]));
			m_AttrValueIncList.Add(int.Parse(data[15]));
			m_AttrIdList.Add(int.Parse(data[16]));
			m_AttrValueList.Add(int.Parse(data[17]));
			m_AttrValueIncList.Add(int.Parse(data[18]));
			mIsInit = true;
		}
		public int GetId()
		{
			return this.Id;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_MoneyType = int.Parse(data[1]);
			m_MoneyCost = int.Parse(data[2]);
			m_JieLevel = int.Parse(data[3]);
			m_AttrIdList.Add(int.Parse(data[4]));
			m_AttrValueList.Add(int.Parse(data[5]));
			m_AttrValueIncList.Add(int.Parse(data[6]));
			m_AttrIdList.Add(int.Parse(data[7]));
			m_AttrValueList.Add(int.Parse(data[8]));
			m_AttrValueIncList.Add(int.Parse(data[9]));
			m_AttrIdList.Add(int.Parse(data[10]));
			m_AttrValueList.Add(int.Parse(data[11]));
			m_AttrValueIncList.Add(int.Parse(data[12]));
			m_AttrIdList.Add(int.Parse(data[13]));
			m_AttrValueList.Add(int.Parse(data[14]));
			m_AttrValueIncList.Add(int.Parse(data[15]));
			m_AttrIdList.Add(int.Parse(data[16]));
			m_AttrValueList.Add(int.Parse(data[17]));
			m_AttrValueIncList.Add(int.Parse(data[18]));
			this.mIsInit = true;
			// Clearing the kept row frees it; mIsInit stops a second Init on the empty string.
			this.dataRow = string.Empty;
		}
	}
}
