/*
 * Holds one five-column integer row: ID, MoneyType, MoneyNum, value and Num. Load parses
 * everything at once, or under DataProvider.IsDelayLoad parses only the ID and keeps the text. In
 * the delayed case the first getter of any other column calls Init, which parses columns 1 to 4
 * and then drops the stored row.
 */
namespace Garrevex
{
	public class Tab_MarryWuNvBase : IDataUnit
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

		public int MoneyType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_MoneyType;
			}
			set
			{
				this.m_MoneyType = value;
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
			set
			{
				this.m_MoneyNum = value;
			}
		}

		/// <summary>
		/// This property is named value. Inside its setter, the bare word value is the implicit
		/// setter parameter, not the property itself.
		/// </summary>
		public int value
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_value;
			}
			set
			{
				this.m_value = value;
			}
		}

		public int Num
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Num;
			}
			set
			{
				this.m_Num = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text up to the first tab; with no tab, IndexOf yields -1 and
				// Substring throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Needs at least five columns; a shorter row throws IndexOutOfRangeException, and
				// a non-numeric column throws FormatException from int.Parse.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_MoneyType = int.Parse(array[1]);
				this.m_MoneyNum = int.Parse(array[2]);
				this.m_value = int.Parse(array[3]);
				this.m_Num = int.Parse(array[4]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Mirrors the eager branch for columns 1 to 4, skipping column 0 because Load already
		/// parsed the ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_MoneyType = int.Parse(array[1]);
			this.m_MoneyNum = int.Parse(array[2]);
			this.m_value = int.Parse(array[3]);
			this.m_Num = int.Parse(array[4]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
		private int m_ID;
		private int m_MoneyType;
		private int m_MoneyNum;
		private int m_value;
		private int m_Num;
		bool mIsInit;
	}
}
