/*
 * Holds a three-column row of ID, a Name string and an integer TargetStep. Load parses every
 * column immediately, or under DataProvider.IsDelayLoad keeps the row and parses only the ID. In
 * that case Name and TargetStep are filled by Init on their first read.
 */
namespace Garrevex
{
	public class Tab_MarryTitleBase : IDataUnit
	{
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set { this.m_ID = value; }
		}

		public string Name
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Name;
			}
			set { this.m_Name = value; }
		}

		public int TargetStep
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_TargetStep;
			}
			set { this.m_TargetStep = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row without a tab makes Substring
				// throw.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				// Column 1 is stored as text without parsing. Because the row is split on tabs, a
				// name cannot itself contain a tab.
				this.m_Name = array[1];
				this.m_TargetStep = int.Parse(array[2]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_TargetStep = int.Parse(array[2]);
			this.mIsInit = true;
			// Clearing the row after parsing means Init's work cannot be repeated from it.
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
		private int m_ID;
		private string m_Name;
		private int m_TargetStep;
		bool mIsInit;
	}
}
