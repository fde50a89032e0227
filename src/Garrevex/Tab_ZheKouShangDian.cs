/*
 * Holds one row of a discount-shop table of 13 tab-separated integer columns. Three item-id/count
 * pairs among those columns are gathered into two parallel lists. Load takes the ID from column 0
 * and then either parses everything at once or, in delayed mode, stores the row for Init. Init
 * runs on the first read of any other property.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ZheKouShangDian : IDataUnit
	{
		private int m_ID;
		private int m_KaiFuPaiHangId;
		/// <summary>
		/// Filled by Add in column order, so index 0 comes from column 2, index 1 from column 4 and
		/// index 2 from column 6.
		/// </summary>
		private List<int> m_RewardItemIdList = new List<int>();
		/// <summary>
		/// Index i holds the column right after the id stored at the same index. For example,
		/// data[2]=101 and data[3]=5 put id 101 at index 0 and count 5 at index 0 here.
		/// </summary>
		private List<int> m_RewardItemCountList = new List<int>();
		private int m_Price;
		private int m_OriginPrice;
		private int m_Discount;
		private int m_MaxCount;
		private int m_RewardType;
		
		private bool mIsInit = false;

		private string dataRow = string.Empty;

		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}
		
		public int KaiFuPaiHangId
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_KaiFuPaiHangId;
			}
			set{ m_KaiFuPaiHangId = value;}
		}
		
		/// <summary>
		/// 奖励物品 Id
		/// 
		/// </summary>
		public List<int> RewardItemIdList
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RewardItemIdList;
			}
			set{ m_RewardItemIdList = value;}
		}
		
		/// <summary>
		/// 奖励物品个数
		/// 
		/// </summary>
		public List<int> RewardItemCountList
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RewardItemCountList;
			}
			set{ m_RewardItemCountList = value;}
		}
		
		public int Price
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_Price;
			}
			set{ m_Price = value;}
		}
		
		/// <summary>
		/// 原价
		/// 
		/// </summary>
		public int OriginPrice
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_OriginPrice;
			}
			set{ m_OriginPrice = value;}
		}
		
		public int Discount
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_Discount;
			}
			set{ m_Discount = value;}
		}
		
		public int MaxCount
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_MaxCount;
			}
			set{ m_MaxCount = value;}
		}
		
		public int RewardType
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RewardType;
			}
			set{ m_RewardType = value;}
		}
		

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				
				string val = dataRow.Substring(0, dataRow.IndexOf('\t'));
				// A row with no tab makes IndexOf return -1, and Substring then throws before the
				// ID is set.
				m_ID = Int32.Parse(val);
				return;
			}
			
			// The row needs at least 13 columns, and every one goes through Int32.Parse, so an
			// empty cell throws FormatException.
			string[] data = dataRow.Split('\t');
			m_ID = Int32.Parse(data[0]);
			m_KaiFuPaiHangId = Int32.Parse(data[1]);
			m_RewardItemIdList.Add(Int32.Parse(data[2]));
			m_RewardItemCountList.Add(Int32.Parse(data[3]));
			m_RewardItemIdList.Add(Int32.Parse(data[4]));
			m_RewardItemCountList.Add(Int32.Parse(data[5]));
			m_RewardItemIdList.Add(Int32.Parse(data[6]));
			m_RewardItemCountList.Add(Int32.Parse(data[7]));
			m_Price = Int32.Parse(data[8]);
			m_OriginPrice = Int32.Parse(data[9]);
			m_Discount = Int32.Parse(data[10]);
			m_MaxCount = Int32.Parse(data[11]);
			m_RewardType = Int32.Parse(data[12]);
			mIsInit=true;
		}

		public int GetId( )
		{
			return ID;
		}
		
		private void Init()
		{
			//data[0] -- ID;
			string[] data = dataRow.Split('\t');
			// Reads the same columns as the eager path of Load. The lists are still empty at this
			// point because the delayed Load adds nothing, so each again ends with three entries.
			m_KaiFuPaiHangId = Int32.Parse(data[1]);
			m_RewardItemIdList.Add(Int32.Parse(data[2]));
			m_RewardItemCountList.Add(Int32.Parse(data[3]));
			m_RewardItemIdList.Add(Int32.Parse(data[4]));
			m_RewardItemCountList.Add(Int32.Parse(data[5]));
			m_RewardItemIdList.Add(Int32.Parse(data[6]));
			m_RewardItemCountList.Add(Int32.Parse(data[7]));
			m_Price = Int32.Parse(data[8]);
			m_OriginPrice = Int32.Parse(data[9]);
			m_Discount = Int32.Parse(data[10]);
			m_MaxCount = Int32.Parse(data[11]);
			m_RewardType = Int32.Parse(data[12]);
			mIsInit=true;
			dataRow = string.Empty;
		}
	}
	
	
	
	
	public class Tab_ZheKouShangDianProvider : DataInstance<Tab_ZheKouShangDian>
	{
	}
}
