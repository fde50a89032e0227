/*
 * Holds one row of a tab-separated table with ID, strDesc and DropID in columns 0 to 2. Delay-load
 * mode parses just the ID up front, and Init reads the description and drop id on first access.
 */
namespace Garrevex
{
	public class Tab_SpokesmanReward : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			set
			{
				m_ID = value;
			}
			get
			{
				return m_ID;
			}
		}

		private string m_strDesc;
		public string strDesc
		{
			set
			{
				m_strDesc = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_strDesc;
			}
		}

		private int m_DropID;
		public int DropID
		{
			set
			{
				m_DropID = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DropID;
			}
		}

		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_ID = int.Parse(data[0]);
			// The description is stored as the raw cell text, so an empty cell yields an empty
			// string rather than null.
			m_strDesc = data[1];
			m_DropID = int.Parse(data[2]);
			mIsInit = true;
		}
		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_strDesc = data[1];
			m_DropID = int.Parse(data[2]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
