/*
 * Holds one row of an eight-column tab-separated auction-item table: an ID, a name and six
 * integers for prices, class, type and cooldown. Load parses every column at once or, when
 * DataProvider.IsDelayLoad is set, keeps the row and parses only the ID. The first read of any
 * other property then runs Init, which parses columns 1 to 7 and drops the row.
 */
namespace Garrevex
{
	public class Tab_AuctionItem : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_BasePrice;
		private int m_LowPrice;
		private int m_HighPrice;
		private int m_AuctionClass;
		private int m_AuctionType;
		private int m_Cooldown;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
		#region 基本属性
		/// <summary>
		/// Filled by Load on both paths; this getter never calls Init, so GetId works on an
		/// unparsed row.
		/// </summary>
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		#endregion
		#region 基本属性
		public string Name
		{
			get
			{
				// The first read of a non-ID property under delayed loading parses all columns
				// here.
				if (!mIsInit) Init();
				return this.m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		#endregion
		#region 基本属性
		public int BasePrice
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_BasePrice;
			}
			set
			{
				m_BasePrice = value;
			}
		}
		#endregion
		#region 基本属性
		public int LowPrice
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_LowPrice;
			}
			set
			{
				m_LowPrice = value;
			}
		}
		#endregion
		#region 基本属性
		public int HighPrice
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_HighPrice;
			}
			set
			{
				m_HighPrice = value;
			}
		}
		#endregion
		#region 基本属性
		public int AuctionClass
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AuctionClass;
			}
			set
			{
				m_AuctionClass = value;
			}
		}
		#endregion
		#region 基本属性
		public int AuctionType
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AuctionType;
			}
			set
			{
				m_AuctionType = value;
			}
		}
		#endregion
		#region 基本属性
		public int Cooldown
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Cooldown;
			}
			set
			{
				m_Cooldown = value;
			}
		}
		#endregion

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				// Only the text before the first tab becomes m_ID; a row with no tab makes
				// Substring throw ArgumentOutOfRangeException.
				this.dataRow = dataRow;
				//读取ID
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            // Needs at least eight columns; extra columns are ignored, and a non-integer cell
            // makes int.Parse throw FormatException.
            string[] values = dataRow.Split('\t');
            this.m_ID = int.Parse(values[0]);
            this.m_Name = values[1];
            this.m_BasePrice = int.Parse(values[2]);
            this.m_LowPrice = int.Parse(values[3]);
            this.m_HighPrice = int.Parse(values[4]);
            this.m_AuctionClass = int.Parse(values[5]);
            this.m_AuctionType = int.Parse(values[6]);
            this.m_Cooldown = int.Parse(values[7]);

            mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Reads columns 1 to 7 of the kept row; column 0 was already parsed by Load.
			string[] values = dataRow.Split('\t');
			this.m_Name = values[1];
			this.m_BasePrice = int.Parse(values[2]);
			this.m_LowPrice = int.Parse(values[3]);
			this.m_HighPrice = int.Parse(values[4]);
			this.m_AuctionClass = int.Parse(values[5]);
			this.m_AuctionType = int.Parse(values[6]);
			this.m_Cooldown = int.Parse(values[7]);
			// Set before the row is cleared, so later reads return the fields without parsing
			// again.
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
