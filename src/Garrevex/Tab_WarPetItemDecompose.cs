/*
 * Holds one tab-separated row with an ID and two integer columns, parsed either at once or lazily.
 * Load always sets the ID; when DataProvider.IsDelayLoad is true it keeps the raw row and leaves
 * the other columns to Init. The first Decompose or Type getter runs Init, which then clears the
 * stored row.
 */
namespace Garrevex
{
	public class Tab_WarPetItemDecompose : IDataUnit
	{
		private string dataRow = string.Empty;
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
		
		public int Decompose
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Decompose;
			}
			set
			{
				m_Decompose = value;
			}
		}
		
		public int Type
		{
		  get
			{
                if(!mIsInit)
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
		
		private int m_ID;
		private int m_Decompose;
		private int m_Type;
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab as the ID; a row with no tab makes IndexOf
                // return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_Decompose = int.Parse( dataRowArray[1] ); 
			m_Type = int.Parse( dataRowArray[2] ); 
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_Decompose = int.Parse( dataRowArray[1] ); 
			m_Type = int.Parse( dataRowArray[2] ); 
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
