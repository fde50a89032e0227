/*
 * Holds a five-column row: an ID, a Name string, and the integers RewardDay, MoneyNum and StrId.
 * Load parses all columns immediately, or under DataProvider.IsDelayLoad stores the row and parses
 * only the ID. In the delayed case the first read of any other property calls Init to parse
 * columns 1 to 4.
 */
namespace Garrevex
{
	public class Tab_MergeTouZi : IDataUnit
	{
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				this.m_ID = value;
			}
		}

		public string Name
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Name;
			}
			set { this.m_Name = value; }
		}

		public int RewardDay
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_RewardDay;
			}
			set { this.m_RewardDay = value; }
		}

		public int MoneyNum
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_MoneyNum;
			}
			set { this.m_MoneyNum = value; }
		}

		public int StrId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_StrId;
			}
			set { this.m_StrId = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row with no tab makes Substring
				// throw.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// A row shorter than five columns throws IndexOutOfRangeException.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_Name = array[1];
				this.m_RewardDay = int.Parse(array[2]);
				this.m_MoneyNum = int.Parse(array[3]);
				this.m_StrId = int.Parse(array[4]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Matches the eager branch column for column. Clearing dataRow at the end means the raw
		/// text is held only until the first lazy read.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_RewardDay = int.Parse(array[2]);
			this.m_MoneyNum = int.Parse(array[3]);
			this.m_StrId = int.Parse(array[4]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
		private int m_ID;
		private string m_Name;
		private int m_RewardDay;
		private int m_MoneyNum;
		private int m_StrId;
		bool mIsInit;
	}
}
