/*
 * Holds one tab-separated row with an integer key in column 0 and three integers in columns 1 to 3
 * (DauNum, RelifeTime, RelifeTimeXianyu). Load parses all four unless DataProvider.IsDelayLoad is
 * set; in that case it parses just the key and stores the text. The first read of any of the three
 * properties then runs Init once to parse them.
 */
namespace Garrevex
{
	public class Tab_WorldBossRelifeTimeByDAU:IDataUnit
	{
		private int m_Id;
		private int m_DauNum;
		private int m_RelifeTime;
		private int m_RelifeTimeXianyu;
		private bool mIsInit;
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		
		public int DauNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DauNum;
			}
			set
			{
				m_DauNum = value;
			}
		}
		
		public int RelifeTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RelifeTime;
			}
			set
			{
				m_RelifeTime = value;
			}
		}
		
		public int RelifeTimeXianyu
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RelifeTimeXianyu;
			}
			set
			{
				m_RelifeTimeXianyu = value;
			}
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			var array = dataRow.Split('\t');
			m_Id =  int.Parse(array[0]);
			m_DauNum =  int.Parse(array[1]);
			m_RelifeTime =  int.Parse(array[2]);
			m_RelifeTimeXianyu =  int.Parse(array[3]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return Id;
			
		}
		
		/// <summary>
		/// The three getters share one mIsInit flag, so reading any one of them parses all three.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			m_DauNum =  int.Parse(array[1]);
			m_RelifeTime =  int.Parse(array[2]);
			m_RelifeTimeXianyu =  int.Parse(array[3]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
