/*
 * Turns one tab-separated row of at least 37 columns into an integer ID, seven scalar fields (one
 * a string) and five fixed-length integer lists. Load always parses the ID from column 0. When
 * DataProvider.IsDelayLoad is true, Load keeps the raw row, and the first read of any other
 * property runs Init, which fills every field and list from columns 1 to 36 in one pass. mIsInit
 * then makes later reads return stored values, and Init empties dataRow.
 */
using System.Collections.Generic;

namespace Garrevex
{ 
	public class Tab_KaiFuPaiHang : IDataUnit
	{
		int m_ID;
		int m_ItemId;
		string m_RecommendName;
		int m_RankId;
		int m_OpenDay;
		int m_EndDays;
		int m_ShowModelType;
		int m_ShowParam;
		bool mIsInit;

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
		
		public List<int> RecommendList
		{
			get
			{
				// Triggers parsing of the whole row, not just this list, on the first read after a
				// delayed Load.
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RecommendList;
			}
			set
			{
				m_RecommendList = value;
			}
		}
		
		public List<int> TypeList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_TypeList;
			}
			set
			{
				m_TypeList = value;
			}
		}
		
		public int ItemId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_ItemId;
			}
			set
			{
				m_ItemId = value;
			}
		}
		
		public string RecommendName
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RecommendName;
			}
			set
			{
				m_RecommendName = value;
			}
		}
		
		public int RankId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RankId;
			}
			set
			{
				m_RankId = value;
			}
		}
		
		public int OpenDay
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_OpenDay;
			}
			set
			{
				m_OpenDay = value;
			}
		}
		
		public int EndDays
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_EndDays;
			}
			set
			{
				m_EndDays = value;
			}
		}
		
		public int ShowModelType
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_ShowModelType;
			}
			set
			{
				m_ShowModelType = value;
			}
		}
		
		public List<int> ShowJobIDList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_ShowJobIDList;
			}
			set
			{
				m_ShowJobIDList = value;
			}
		}
		
		public int ShowParam
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_ShowParam;
			}
			set
			{
				m_ShowParam = value;
			}
		}
		
		public List<int> RMBIdList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RMBIdList;
			}
			set
			{
				m_RMBIdList = value;
			}
		}
		
		public List<int> ShopItemIDList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_ShopItemIDList;
			}
			set
			{
				m_ShopItemIDList = value;
			}
		}
		

		public void Load(string dataRow)
		{
			// In delayed mode only the text before the first tab is parsed: a row beginning 250
			// then a tab gives IndexOf 3 and ID 250. A row without a tab makes Substring throw.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			var datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			// Columns 1 to 4 give the four RecommendList entries in order.
			m_RecommendList.Add(int.Parse(datas[1]));
			m_RecommendList.Add(int.Parse(datas[2]));
			m_RecommendList.Add(int.Parse(datas[3]));
			m_RecommendList.Add(int.Parse(datas[4]));
			// Columns 5 to 11 give seven TypeList entries; TypeList[i] is datas[i+5].
			m_TypeList.Add(int.Parse(datas[5]));
			m_TypeList.Add(int.Parse(datas[6]));
			m_TypeList.Add(int.Parse(datas[7]));
			m_TypeList.Add(int.Parse(datas[8]));
			m_TypeList.Add(int.Parse(datas[9]));
			m_TypeList.Add(int.Parse(datas[10]));
			m_TypeList.Add(int.Parse(datas[11]));
			// Columns 12 to 17 are single values; RecommendName at column 13 is kept as raw text
			// and may be empty.
			m_ItemId = int.Parse(datas[12]);
			m_RecommendName = datas[13];
			m_RankId = int.Parse(datas[14]);
			m_OpenDay = int.Parse(datas[15]);
			m_EndDays = int.Parse(datas[16]);
			m_ShowModelType = int.Parse(datas[17]);
			// Columns 18 to 21 give four ShowJobIDList entries, then column 22 is ShowParam, which
			// sits between this list and RMBIdList.
			m_ShowJobIDList.Add(int.Parse(datas[18]));
			m_ShowJobIDList.Add(int.Parse(datas[19]));
			m_ShowJobIDList.Add(int.Parse(datas[20]));
			m_ShowJobIDList.Add(int.Parse(datas[21]));
			m_ShowParam = int.Parse(datas[22]);
			// Columns 23 to 29 give seven RMBIdList entries; RMBIdList[i] is datas[i+23].
			m_RMBIdList.Add(int.Parse(datas[23]));
			m_RMBIdList.Add(int.Parse(datas[24]));
			m_RMBIdList.Add(int.Parse(datas[25]));
			m_RMBIdList.Add(int.Parse(datas[26]));
			m_RMBIdList.Add(int.Parse(datas[27]));
			m_RMBIdList.Add(int.Parse(datas[28]));
			m_RMBIdList.Add(int.Parse(datas[29]));
			// Columns 30 to 36 give seven ShopItemIDList entries. Column 36 is the last one read,
			// so the row needs at least 37 columns or indexing throws IndexOutOfRangeException.
			m_ShopItemIDList.Add(int.Parse(datas[30]));
			m_ShopItemIDList.Add(int.Parse(datas[31]));
			m_ShopItemIDList.Add(int.Parse(datas[32]));
			m_ShopItemIDList.Add(int.Parse(datas[33]));
			m_ShopItemIDList.Add(int.Parse(datas[34]));
			m_ShopItemIDList.Add(int.Parse(datas[35]));
			m_ShopItemIDList.Add(int.Parse(datas[36]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}
		
		/// <summary>
		/// Created empty with the object; Load and Init append to them, so after one parse they
		/// hold 4, 7, 4, 7 and 7 entries.
		/// </summary>
		List<int> m_RecommendList = new List<int>();
		List<int> m_TypeList = new List<int>();
		List<int> m_ShowJobIDList = new List<int>();
		List<int> m_RMBIdList = new List<int>();
		List<int> m_ShopItemIDList = new List<int>();
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_RecommendList.Add(int.Parse(datas[1]));
			m_RecommendList.Add(int.Parse(datas[2]));
			m_RecommendList.Add(int.Parse(datas[3]));
			m_RecommendList.Add(int.Parse(datas[4]));
			m_TypeList.Add(int.Parse(datas[5]));
			m_TypeList.Add(int.Parse(datas[6]));
			m_TypeList.Add(int.Parse(datas[7]));
			m_TypeList.Add(int.Parse(datas[8]));
			m_TypeList.Add(int.Parse(datas[9]));
			m_TypeList.Add(int.Parse(datas[10]));
			m_TypeList.Add(int.Parse(datas[11]));
			m_ItemId = int.Parse(datas[12]);
			m_RecommendName = datas[13];
			m_RankId = int.Parse(datas[14]);
			m_OpenDay = int.Parse(datas[15]);
			m_EndDays = int.Parse(datas[16]);
			m_ShowModelType = int.Parse(datas[17]);
			m_ShowJobIDList.Add(int.Parse(datas[18]));
			m_ShowJobIDList.Add(int.Parse(datas[19]));
			m_ShowJobIDList.Add(int.Parse(datas[20]));
			m_ShowJobIDList.Add(int.Parse(datas[21]));
			m_ShowParam = int.Parse(datas[22]);
			m_RMBIdList.Add(int.Parse(datas[23]));
			m_RMBIdList.Add(int.Parse(datas[24]));
			m_RMBIdList.Add(int.Parse(datas[25]));
			m_RMBIdList.Add(int.Parse(datas[26]));
			m_RMBIdList.Add(int.Parse(datas[27]));
			m_RMBIdList.Add(int.Parse(datas[28]));
			m_RMBIdList.Add(int.Parse(datas[29]));
			m_ShopItemIDList.Add(int.Parse(datas[30]));
			m_ShopItemIDList.Add(int.Parse(datas[31]));
			m_ShopItemIDList.Add(int.Parse(datas[32]));
			m_ShopItemIDList.Add(int.Parse(datas[33]));
			m_ShopItemIDList.Add(int.Parse(datas[34]));
			m_ShopItemIDList.Add(int.Parse(datas[35]));
			m_ShopItemIDList.Add(int.Parse(datas[36]));
			mIsInit = true;
			// Drops the raw row once parsed; mIsInit, set just before, keeps every getter from
			// calling Init on the empty string.
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

	/// <summary>
	/// Declares no members; its behaviour comes from DataInstance over Tab_KaiFuPaiHang.
	/// </summary>
	public class Tab_KaiFuPaiHangProvider : DataInstance<Tab_KaiFuPaiHang>
	{
	}

}
