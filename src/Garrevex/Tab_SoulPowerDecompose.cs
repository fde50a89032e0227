/*
 * Holds one row of a tab-separated table with Id, MoneyType and MoneyCost in columns 0 to 2. In
 * delay-load mode Load parses only the id, and Init parses the other two columns on first read.
 */
namespace Garrevex
{
	public class Tab_SoulPowerDecompose : IDataUnit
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
			// Split keeps empty cells, so column positions stay fixed; an empty or non-numeric
			// cell makes int.Parse throw.
			string[] data = dataRow.Split('\t');
			m_Id = int.Parse(data[0]);
			m_MoneyType = int.Parse(data[1]);
			m_MoneyCost = int.Parse(data[2]);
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
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
