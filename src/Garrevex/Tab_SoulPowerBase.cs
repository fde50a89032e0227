/*
 * Holds one row of a tab-separated table: Id, Name, UnlockItemId and UnlockParam from columns 0 to
 * 3. With DataProvider.IsDelayLoad set, Load keeps the raw row and parses only the id. The first
 * read of any other property then runs Init once to parse the rest.
 */
namespace Garrevex
{
	public class Tab_SoulPowerBase : IDataUnit
	{
		private int m_Id;
		public int Id
		{
			set
			{
				m_Id = value;
			}
			get
			{
				return m_Id;
			}
		}

		private string m_Name;
		public string Name
		{
			set
			{
				m_Name = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
		}

		private int m_UnlockItemId;
		public int UnlockItemId
		{
			set
			{
				m_UnlockItemId = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockItemId;
			}
		}

		private int m_UnlockParam;
		public int UnlockParam
		{
			set
			{
				m_UnlockParam = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockParam;
			}
		}

		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Id needs no Init because only the text before the first tab is parsed here; a
				// row without a tab makes Substring throw.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_Id = int.Parse(data[0]);
			m_Name = data[1];
			m_UnlockItemId = int.Parse(data[2]);
			m_UnlockParam = int.Parse(data[3]);
			mIsInit = true;
		}
		public int GetId()
		{
			return this.Id;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_Name = data[1];
			m_UnlockItemId = int.Parse(data[2]);
			m_UnlockParam = int.Parse(data[3]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
