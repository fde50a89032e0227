/*
 * Holds one tab-separated row describing a match in columns 0 to 8: key, two team ids, a begin
 * time parsed as a long, two flags, a bet cap and two goal counts. Load parses everything unless
 * DataProvider.IsDelayLoad is set. In that case only the key is read and the text is stored, and
 * the first read of any other property calls Init, which parses columns 1 to 8 once and releases
 * the text.
 */
namespace Garrevex
{
	public class Tab_WorldCupMatch:IDataUnit
	{
		private int m_ID;
		private int m_Team1Id;
		private int m_Team2Id;
		private long m_MatchBeginTime;
		private bool m_IsMatchCanDraw;
		private int m_MaxBetCupPoint;
		private int m_Team1Goal;
		private int m_Team2Goal;
		private bool m_IsMatchEnd;
		private bool mIsInit;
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
		
		public int Team1Id
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Team1Id;
			}
			set
			{
				m_Team1Id = value;
			}
		}
		
		public int Team2Id
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Team2Id;
			}
			set
			{
				m_Team2Id = value;
			}
		}
		
		public long MatchBeginTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MatchBeginTime;
			}
			set
			{
				m_MatchBeginTime = value;
			}
		}
		
		public bool IsMatchCanDraw
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsMatchCanDraw;
			}
			set
			{
				m_IsMatchCanDraw = value;
			}
		}
		
		public int MaxBetCupPoint
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MaxBetCupPoint;
			}
			set
			{
				m_MaxBetCupPoint = value;
			}
		}
		
		public int Team1Goal
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Team1Goal;
			}
			set
			{
				m_Team1Goal = value;
			}
		}
		
		public int Team2Goal
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Team2Goal;
			}
			set
			{
				m_Team2Goal = value;
			}
		}
		
		public bool IsMatchEnd
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsMatchEnd;
			}
			set
			{
				m_IsMatchEnd = value;
			}
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			var array = dataRow.Split('\t');
			m_ID =  int.Parse(array[0]);
			m_Team1Id =  int.Parse(array[1]);
			m_Team2Id =  int.Parse(array[2]);
			// Parsed as long, so values beyond the int range are accepted here where int.Parse
			// would throw.
			m_MatchBeginTime =  long.Parse(array[3]);
			// A flag column is true only when its text upper-cases to TRUE. So "true" and "True"
			// give true, while "1", "yes" or an empty field give false rather than throwing.
			m_IsMatchCanDraw =  ( array[4].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			m_MaxBetCupPoint =  int.Parse(array[5]);
			m_Team1Goal =  int.Parse(array[6]);
			m_Team2Goal =  int.Parse(array[7]);
			m_IsMatchEnd =  ( array[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return ID;
			
		}
		
		/// <summary>
		/// Must parse columns the same way as the eager branch of Load, since either path may fill
		/// the same fields.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			m_Team1Id =  int.Parse(array[1]);
			m_Team2Id =  int.Parse(array[2]);
			m_MatchBeginTime =  long.Parse(array[3]);
			m_IsMatchCanDraw =  ( array[4].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			m_MaxBetCupPoint =  int.Parse(array[5]);
			m_Team1Goal =  int.Parse(array[6]);
			m_Team2Goal =  int.Parse(array[7]);
			m_IsMatchEnd =  ( array[8].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
