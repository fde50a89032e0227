/*
 * Holds one tab-separated row of a rebate table: an ID, a price range and two three-entry int
 * lists, read either at once or on first use. Load checks DataProvider.IsDelayLoad. When it is
 * set, Load parses only the ID and keeps the raw row; the first read of any other property then
 * calls Init, which parses columns 1 to 8 and drops the row. Otherwise Load parses all nine
 * columns itself.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_DailyRebate : IDataUnit
	{
		private int m_ID;
		private int m_PriceMin;
		private int m_PriceMax;
		private List<int> m_RateList = new List<int>();
		private List<int> m_MoneyTypeList = new List<int>();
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
		public int PriceMin
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_PriceMin;
			}
			set
			{
				m_PriceMin = value;
			}
		}
		public int PriceMax
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_PriceMax;
			}
			set
			{
				m_PriceMax = value;
			}
		}
		public List<int> RateList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_RateList;
			}
			set
			{
				m_RateList = value;
			}
		}
		public List<int> MoneyTypeList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MoneyTypeList;
			}
			set
			{
				m_MoneyTypeList = value;
			}
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed: for "7\t100\t..." IndexOf gives 1
				// and Substring(0, 1) yields "7". A row with no tab makes IndexOf return -1, and
				// Substring then throws.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] tokens = dataRow.Split('	');
			m_ID = int.Parse(tokens[0]);
			m_PriceMin = int.Parse(tokens[1]);
			m_PriceMax = int.Parse(tokens[2]);
			// RateList[i] comes from column 3 + i and MoneyTypeList[i] from column 6 + i, so each
			// list holds three entries after one parse; the lists are appended to, so Load runs
			// once per instance.
			m_RateList.Add(int.Parse(tokens[3]));
			m_RateList.Add(int.Parse(tokens[4]));
			m_RateList.Add(int.Parse(tokens[5]));
			m_MoneyTypeList.Add(int.Parse(tokens[6]));
			m_MoneyTypeList.Add(int.Parse(tokens[7]));
			m_MoneyTypeList.Add(int.Parse(tokens[8]));
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_PriceMin = int.Parse(tokens[1]);
			m_PriceMax = int.Parse(tokens[2]);
			m_RateList.Add(int.Parse(tokens[3]));
			m_RateList.Add(int.Parse(tokens[4]));
			m_RateList.Add(int.Parse(tokens[5]));
			m_MoneyTypeList.Add(int.Parse(tokens[6]));
			m_MoneyTypeList.Add(int.Parse(tokens[7]));
			m_MoneyTypeList.Add(int.Parse(tokens[8]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_DailyRebateProvider : DataInstance<Tab_DailyRebate>
	{
	}
}
