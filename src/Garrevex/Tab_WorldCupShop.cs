/*
 * Holds one row with a key in column 0 and Type, ItemID, MonstCost and Limit in columns 1 to 4.
 * Load parses them at once, or, when DataProvider.IsDelayLoad is set, Init parses them on the
 * first read of any of those four properties.
 */
namespace Garrevex
{
	public class Tab_WorldCupShop:IDataUnit
	{
		private int m_ID;
		private int m_Type;
		private int m_ItemID;
		private int m_MonstCost;
		private int m_Limit;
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
		
		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}
		
		public int ItemID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemID;
			}
			set
			{
				m_ItemID = value;
			}
		}
		
		public int MonstCost
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MonstCost;
			}
			set
			{
				m_MonstCost = value;
			}
		}
		
		public int Limit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Limit;
			}
			set
			{
				m_Limit = value;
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
			m_Type =  int.Parse(array[1]);
			m_ItemID =  int.Parse(array[2]);
			m_MonstCost =  int.Parse(array[3]);
			m_Limit =  int.Parse(array[4]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return ID;
			
		}
		
		/// <summary>
		/// Parses only columns 1 to 4, since Load already set the key. The stored text is then
		/// cleared, so the flag alone records that parsing is done.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			m_Type =  int.Parse(array[1]);
			m_ItemID =  int.Parse(array[2]);
			m_MonstCost =  int.Parse(array[3]);
			m_Limit =  int.Parse(array[4]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
