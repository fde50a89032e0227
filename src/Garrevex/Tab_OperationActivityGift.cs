//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	using System.Collections.Generic;
	/// <summary>
	/// One row of forty tab-separated columns: ID, Type, Param and MDId, then two four-entry job
	/// lists each followed by one Num column. Next come six GiftType/GiftID/GiftNum triples, then
	/// NumLimit, IsBanding and six more integers.
	/// </summary>
	public class Tab_OperationActivityGift : IDataUnit
	{
		/// <summary>
		/// While this is false, every property except ID runs Init before returning. Load's eager
		/// branch and Init set it after the last column.
		/// </summary>
		private bool mIsInit;
		private int m_ID;
		public int ID{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		private int m_Type;
		public int Type{
			get{
				if(!mIsInit){
					Init();
				}
				return m_Type;
			}
			set{ m_Type = value; }
		}
		private int m_Param;
		public int Param{
			get{
				if(!mIsInit){
					Init();
				}
				return m_Param;
			}
			set{ m_Param = value; }
		}
		private int m_MDId;
		public int MDId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_MDId;
			}
			set{ m_MDId = value; }
		}
		/// <summary>
		/// The backing fields for the list and scalar properties below are declared together. The
		/// lists start empty and grow only as Load or Init appends to them.
		/// </summary>
		private List<int> m_GiftJobIDList = new List<int>();
		private int m_GiftJobNum;
		private List<int> m_TwoGiftJobIdList = new List<int>();
		private int m_TwoGiftJobNum;
		/// <summary>
		/// These three lists are parallel: GiftTypeList[i], GiftIDList[i] and GiftNumList[i] come
		/// from one triple of columns.
		/// </summary>
		private List<int> m_GiftTypeList = new List<int>();
		private List<int> m_GiftIDList = new List<int>();
		private List<int> m_GiftNumList = new List<int>();
		private int m_NumLimit;
		private bool m_IsBanding;
		private int m_GiftLevel;
		private int m_Power;
		private int m_showModel;
		private int m_ShowType;
		private int m_BuyType;
		private int m_RMBID;
		
		public List<int> GiftJobIDList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftJobIDList;
			}
			set{ m_GiftJobIDList = value; }
		}
		public int GiftJobNum{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftJobNum;
			}
			set{ m_GiftJobNum = value; }
		}
		public List<int> TwoGiftJobIdList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_TwoGiftJobIdList;
			}
			set{ m_TwoGiftJobIdList = value; }
		}
		public int TwoGiftJobNum{
			get{
				if(!mIsInit){
					Init();
				}
				return m_TwoGiftJobNum;
			}
			set{ m_TwoGiftJobNum = value; }
		}
		public List<int> GiftTypeList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftTypeList;
			}
			set{ m_GiftTypeList = value; }
		}
		public List<int> GiftIDList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftIDList;
			}
			set{ m_GiftIDList = value; }
		}
		public List<int> GiftNumList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftNumList;
			}
			set{ m_GiftNumList = value; }
		}
		public int NumLimit{
			get{
				if(!mIsInit){
					Init();
				}
				return m_NumLimit;
			}
			set{ m_NumLimit = value; }
		}
		public bool IsBanding{
			get{
				if(!mIsInit){
					Init();
				}
				return m_IsBanding;
			}
			set{ m_IsBanding = value; }
		}
		public int GiftLevel{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftLevel;
			}
			set{ m_GiftLevel = value; }
		}
		public int Power{
			get{
				if(!mIsInit){
					Init();
				}
				return m_Power;
			}
			set{ m_Power = value; }
		}
		public int showModel{
			get{
				if(!mIsInit){
					Init();
				}
				return m_showModel;
			}
			set{ m_showModel = value; }
		}
		public int ShowType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_ShowType;
			}
			set{ m_ShowType = value; }
		}
		public int BuyType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_BuyType;
			}
			set{ m_BuyType = value; }
		}
		public int RMBID{
			get{
				if(!mIsInit){
					Init();
				}
				return m_RMBID;
			}
			set{ m_RMBID = value; }
		}
		
		public void Load(string dataRow){
			// With delay loading, only the ID before the first tab is parsed now, so "305\t2\t..."
			// gives 305. The other thirty-nine columns wait in dataRow until a getter calls Init.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			Type = int.Parse(fields[index++]);
			Param = int.Parse(fields[index++]);
			MDId = int.Parse(fields[index++]);
			// Columns 4 to 7 fill GiftJobIDList and column 8 is GiftJobNum; columns 9 to 12 and
			// column 13 do the same for the TwoGiftJob group. Lists go through their fields
			// because their getters would run Init while mIsInit is false.
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			GiftJobNum = int.Parse(fields[index++]);
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			TwoGiftJobNum = int.Parse(fields[index++]);
			// Triple k (0 to 5) starts at column 14+3k in the order type, id, num, so the last
			// triple reads columns 29, 30 and 31.
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			// After the triples, NumLimit is column 32 and the remaining scalars run through
			// column 39 (RMBID). A row with fewer than forty columns throws
			// IndexOutOfRangeException before mIsInit is set.
			NumLimit = int.Parse(fields[index++]);
			// This is a case-insensitive match against "TRUE", so "true" or "True" give true. Any
			// other text, including "1" or a blank column, gives false rather than throwing.
			IsBanding = fields[index++].ToUpper().Equals("TRUE");
			GiftLevel = int.Parse(fields[index++]);
			Power = int.Parse(fields[index++]);
			showModel = int.Parse(fields[index++]);
			ShowType = int.Parse(fields[index++]);
			BuyType = int.Parse(fields[index++]);
			RMBID = int.Parse(fields[index++]);
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Skips column 0 because Load already stored the ID. Column positions from here on
			// must mirror Load's eager branch exactly.
			int index = 1;
			Type = int.Parse(fields[index++]);
			Param = int.Parse(fields[index++]);
			MDId = int.Parse(fields[index++]);
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			m_GiftJobIDList.Add(int.Parse(fields[index++]));
			GiftJobNum = int.Parse(fields[index++]);
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			m_TwoGiftJobIdList.Add(int.Parse(fields[index++]));
			TwoGiftJobNum = int.Parse(fields[index++]);
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftTypeList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			NumLimit = int.Parse(fields[index++]);
			// Uses the same text test as Load, so lazily and eagerly loaded rows agree on
			// IsBanding.
			IsBanding = fields[index++].ToUpper().Equals("TRUE");
			GiftLevel = int.Parse(fields[index++]);
			Power = int.Parse(fields[index++]);
			showModel = int.Parse(fields[index++]);
			ShowType = int.Parse(fields[index++]);
			BuyType = int.Parse(fields[index++]);
			RMBID = int.Parse(fields[index++]);
			mIsInit = true;
			// The raw row is discarded once parsed; since mIsInit is now true, this method is not
			// entered again.
			dataRow = string.Empty;
		}
	}
}
