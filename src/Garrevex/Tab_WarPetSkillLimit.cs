/*
 * Parses a two-field tab-separated row into an ID and a LimitLevel. Load always reads the ID.
 * Under DataProvider.IsDelayLoad, the LimitLevel getter parses field 1 through Init on first use
 * and then clears the stored row; the eager path parses both fields in Load.
 */
namespace Garrevex
{
	public class Tab_WarPetSkillLimit : IDataUnit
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
		
		public int LimitLevel
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_LimitLevel;
			}
			set
			{
				m_LimitLevel = value;
			}
		}
		
		private int m_ID;
		private int m_LimitLevel;
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_LimitLevel = int.Parse( dataRowArray[1] ); 
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Field 1 must be an integer; int.Parse throws on anything else.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_LimitLevel = int.Parse( dataRowArray[1] ); 
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
