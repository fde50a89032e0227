/*
 * Holds a three-column integer row of ID, MoneyNum and MoneyConsum. Load parses all of it at once,
 * or under DataProvider.IsDelayLoad keeps the text and parses only the ID. In the delayed case the
 * first read of MoneyNum or MoneyConsum runs Init for columns 1 and 2.
 */
namespace Garrevex
{
	public class Tab_MergeTouZiType : IDataUnit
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

		public int MoneyConsum
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_MoneyConsum;
			}
			set { this.m_MoneyConsum = value; }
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
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_MoneyNum = int.Parse(array[1]);
				this.m_MoneyConsum = int.Parse(array[2]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Column 0 is not parsed again because Load already stored it in m_ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_MoneyNum = int.Parse(array[1]);
			this.m_MoneyConsum = int.Parse(array[2]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
		private int m_ID;
		private int m_MoneyNum;
		private int m_MoneyConsum;
		bool mIsInit;
	}
}
