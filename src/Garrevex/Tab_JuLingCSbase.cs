/*
 * Turns one tab-separated row of 15 columns into typed fields: an integer ID, a long TotalExp,
 * nine other integers and four strings. Load always parses the ID from column 0. With
 * DataProvider.IsDelayLoad true, Load keeps the raw row, and the first read of any property but ID
 * runs Init to parse columns 1 to 14 in one pass. mIsInit then stops further Init calls, and
 * dataRow is emptied.
 */
namespace Garrevex
{ 
	public class Tab_JuLingCSbase : IDataUnit
	{
		int m_ID;
		string m_CSName;
		long m_TotalExp;
		int m_Totaljifen;
		int m_MopUpLockId;
		int m_BossType;
		int m_TotalStage;
		int m_FlushTime;
		int m_CopySceneId;
		string m_TowerName;
		int m_FuLingId;
		string m_LimitDesc;
		int m_TimeLimit;
		string m_RankDesc;
		int m_UIModelId;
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
		
		public string CSName
		{
			get
			{
				// Any lazy getter fills all fourteen non-ID fields at once, so after the first
				// read of CSName the other properties return without parsing.
				if(!mIsInit) 
				{
					Init();	
				}
				return m_CSName;
			}
			set
			{
				m_CSName = value;
			}
		}
		
		public long TotalExp
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_TotalExp;
			}
			set
			{
				m_TotalExp = value;
			}
		}
		
		public int Totaljifen
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_Totaljifen;
			}
			set
			{
				m_Totaljifen = value;
			}
		}
		
		public int MopUpLockId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_MopUpLockId;
			}
			set
			{
				m_MopUpLockId = value;
			}
		}
		
		public int BossType
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_BossType;
			}
			set
			{
				m_BossType = value;
			}
		}
		
		public int TotalStage
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_TotalStage;
			}
			set
			{
				m_TotalStage = value;
			}
		}
		
		public int FlushTime
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_FlushTime;
			}
			set
			{
				m_FlushTime = value;
			}
		}
		
		public int CopySceneId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_CopySceneId;
			}
			set
			{
				m_CopySceneId = value;
			}
		}
		
		public string TowerName
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_TowerName;
			}
			set
			{
				m_TowerName = value;
			}
		}
		
		public int FuLingId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_FuLingId;
			}
			set
			{
				m_FuLingId = value;
			}
		}
		
		public string LimitDesc
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_LimitDesc;
			}
			set
			{
				m_LimitDesc = value;
			}
		}
		
		public int TimeLimit
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_TimeLimit;
			}
			set
			{
				m_TimeLimit = value;
			}
		}
		
		public string RankDesc
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RankDesc;
			}
			set
			{
				m_RankDesc = value;
			}
		}
		
		public int UIModelId
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_UIModelId;
			}
			set
			{
				m_UIModelId = value;
			}
		}
		

		/// <summary>
		/// Column order is ID, CSName, TotalExp, Totaljifen, MopUpLockId, BossType, TotalStage,
		/// FlushTime, CopySceneId, TowerName, FuLingId, LimitDesc, TimeLimit, RankDesc, UIModelId.
		/// A row with fewer than 15 columns throws IndexOutOfRangeException.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row with no tab makes IndexOf return
				// -1 and Substring throw ArgumentOutOfRangeException.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			var datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			// String columns are stored as split, untrimmed; an empty cell becomes an empty string
			// rather than null.
			m_CSName = datas[1];
			// Parsed as long, so a value such as 3000000000, which int.Parse would reject with
			// OverflowException, is accepted.
			m_TotalExp = long.Parse(datas[2]);
			m_Totaljifen = int.Parse(datas[3]);
			m_MopUpLockId = int.Parse(datas[4]);
			m_BossType = int.Parse(datas[5]);
			m_TotalStage = int.Parse(datas[6]);
			m_FlushTime = int.Parse(datas[7]);
			m_CopySceneId = int.Parse(datas[8]);
			m_TowerName = datas[9];
			m_FuLingId = int.Parse(datas[10]);
			m_LimitDesc = datas[11];
			m_TimeLimit = int.Parse(datas[12]);
			m_RankDesc = datas[13];
			m_UIModelId = int.Parse(datas[14]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_CSName = datas[1];
			m_TotalExp = long.Parse(datas[2]);
			m_Totaljifen = int.Parse(datas[3]);
			m_MopUpLockId = int.Parse(datas[4]);
			m_BossType = int.Parse(datas[5]);
			m_TotalStage = int.Parse(datas[6]);
			m_FlushTime = int.Parse(datas[7]);
			m_CopySceneId = int.Parse(datas[8]);
			m_TowerName = datas[9];
			m_FuLingId = int.Parse(datas[10]);
			m_LimitDesc = datas[11];
			m_TimeLimit = int.Parse(datas[12]);
			m_RankDesc = datas[13];
			m_UIModelId = int.Parse(datas[14]);
			// Set before dataRow is cleared, so no getter calls Init again on the empty string.
			mIsInit = true;
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

	/// <summary>
	/// Declares no members; its behaviour comes from DataInstance over Tab_JuLingCSbase.
	/// </summary>
	public class Tab_JuLingCSbaseProvider : DataInstance<Tab_JuLingCSbase>
	{
	}

}
