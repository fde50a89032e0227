/*
 * Reads a greeting card row of ID, trigger type, trigger time, name and content. Load parses all
 * five columns, or, when DataProvider.IsDelayLoad is set, parses only the ID and defers the rest
 * to Init on the first read of any other property.
 */
using System;

namespace Garrevex
{
	public class Tab_NPCGreetingCard : IDataUnit
	{
		private int m_ID;

		private int m_TriggerType;

		private int m_TriggerTime;

		private string m_Name;

		private string m_Content;

		public int ID
		{
			set
			{
				this.m_ID = value;
			}
			get
			{
				return this.m_ID;
			}
		}

		public int TriggerType
		{
			set
			{
				this.m_TriggerType = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_TriggerType;
			}
		}

		public int TriggerTime
		{
			set
			{
				this.m_TriggerTime = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_TriggerTime;
			}
		}

		public string Name
		{
			set
			{
				this.m_Name = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Name;
			}
		}

		public string Content
		{
			set
			{
				this.m_Content = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Content;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Delay mode takes the ID from the text before the first tab, so the row must
				// contain at least one tab.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split(new char[] { '\t' });
				this.m_ID = int.Parse(array[0]);
				this.m_TriggerType = int.Parse(array[1]);
				this.m_TriggerTime = int.Parse(array[2]);
				// Name and Content are copied as raw column text. A tab inside Name would push its
				// remainder into column 4 and shift Content, and any text after column 4 is
				// dropped.
				this.m_Name = array[3];
				this.m_Content = array[4];
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_TriggerType = int.Parse(array[1]);
			this.m_TriggerTime = int.Parse(array[2]);
			this.m_Name = array[3];
			this.m_Content = array[4];
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
