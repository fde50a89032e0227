/*
 * Holds one row mapping an integer key in column 0 to a DropId in column 1. Both are parsed at
 * Load, or in delay mode DropId is parsed on its first read through Init.
 */
namespace Garrevex
{
	public class Tab_WorldCupCountryReward:IDataUnit
	{
		private int m_ID;
		private int m_DropId;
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
		
		public int DropId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DropId;
			}
			set
			{
				m_DropId = value;
			}
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Delay mode parses only the key; a row without a tab throws here because IndexOf
				// returns -1.
				m_ID =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			var array = dataRow.Split('\t');
			m_ID =  int.Parse(array[0]);
			m_DropId =  int.Parse(array[1]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return ID;
			
		}
		
		void Init()
		{
			var array = dataRow.Split('\t');
			m_DropId =  int.Parse(array[1]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
