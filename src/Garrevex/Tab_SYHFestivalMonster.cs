/*
 * Stores a three-column tab-separated row: an integer ID, ActivityName text from column 1 and an
 * ActivityTime integer from column 2. Under DataProvider.IsDelayLoad, Load parses only the ID, and
 * reading either other property runs Init once to parse both.
 */
using System;
namespace Garrevex
{
	public class Tab_SYHFestivalMonster : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		private string m_ActivityName;
		public string ActivityName
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ActivityName; 
			}
			set { m_ActivityName = value; }
		}
		private int m_ActivityTime;
		public int ActivityTime
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ActivityTime; 
			}
			set { m_ActivityTime = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_ActivityName = s[1];
			// int.Parse throws FormatException on a blank column 2, while a blank column 1 just
			// gives an empty name.
			m_ActivityTime = int.Parse(s[2]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				string[] s = dataRow.Split('\t');
				m_ActivityName = s[1];
				m_ActivityTime = int.Parse(s[2]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
