/*
 * Holds one row keyed by WorldId in column 0, with eight integers in columns 1 to 8: two drop box
 * ids, two time values, two random values and two more drop box ids. Load parses all nine unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the text and parses only WorldId, and the
 * first read of any other property runs Init to parse the rest.
 */
namespace Garrevex
{
	public class Tab_WorldLevelTreasure:IDataUnit
	{
		/// <summary>
		/// Serves as the row key via GetId and is set in both load modes, so its getter skips the
		/// mIsInit check.
		/// </summary>
		private int m_WorldId;
		private int m_HighDropBox;
		private int m_LowDropBox;
		private int m_LowTime;
		private int m_HighTime;
		private int m_BaseRandom;
		private int m_AddRandom;
		private int m_FixedDropBox;
		private int m_AnotherDropBox;
		private bool mIsInit;
		public int WorldId
		{
			get
			{
				return m_WorldId;
			}
			set
			{
				m_WorldId = value;
			}
		}
		
		public int HighDropBox
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HighDropBox;
			}
			set
			{
				m_HighDropBox = value;
			}
		}
		
		public int LowDropBox
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LowDropBox;
			}
			set
			{
				m_LowDropBox = value;
			}
		}
		
		public int LowTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LowTime;
			}
			set
			{
				m_LowTime = value;
			}
		}
		
		public int HighTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HighTime;
			}
			set
			{
				m_HighTime = value;
			}
		}
		
		public int BaseRandom
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BaseRandom;
			}
			set
			{
				m_BaseRandom = value;
			}
		}
		
		public int AddRandom
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AddRandom;
			}
			set
			{
				m_AddRandom = value;
			}
		}
		
		public int FixedDropBox
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FixedDropBox;
			}
			set
			{
				m_FixedDropBox = value;
			}
		}
		
		public int AnotherDropBox
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AnotherDropBox;
			}
			set
			{
				m_AnotherDropBox = value;
			}
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row such as "12\t..." yields WorldId 12 here, with nothing else parsed.
				m_WorldId =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			var array = dataRow.Split('\t');
			m_WorldId =  int.Parse(array[0]);
			m_HighDropBox =  int.Parse(array[1]);
			m_LowDropBox =  int.Parse(array[2]);
			// Column 3 goes to LowTime and column 4 to HighTime. This is the reverse of the drop
			// box pair just above, where column 1 is the high one; Init keeps the same mapping.
			m_LowTime =  int.Parse(array[3]);
			m_HighTime =  int.Parse(array[4]);
			m_BaseRandom =  int.Parse(array[5]);
			m_AddRandom =  int.Parse(array[6]);
			m_FixedDropBox =  int.Parse(array[7]);
			m_AnotherDropBox =  int.Parse(array[8]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return WorldId;
			
		}
		
		void Init()
		{
			var array = dataRow.Split('\t');
			m_HighDropBox =  int.Parse(array[1]);
			m_LowDropBox =  int.Parse(array[2]);
			m_LowTime =  int.Parse(array[3]);
			m_HighTime =  int.Parse(array[4]);
			m_BaseRandom =  int.Parse(array[5]);
			m_AddRandom =  int.Parse(array[6]);
			m_FixedDropBox =  int.Parse(array[7]);
			m_AnotherDropBox =  int.Parse(array[8]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
