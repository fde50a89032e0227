/*
 * Holds a three-column tab-separated row: an integer ID, ScoreLimit from column 1 and ShowItemId
 * from column 2. With DataProvider.IsDelayLoad set, Load keeps the row and parses only the ID, and
 * the first read of either other property parses the rest through Init.
 */
using System;
namespace Garrevex
{
	public class Tab_SYHFestivalCarnivalMission : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		private int m_ScoreLimit;
		public int ScoreLimit
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ScoreLimit; 
			}
			set { m_ScoreLimit = value; }
		}
		private int m_ShowItemId;
		public int ShowItemId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ShowItemId; 
			}
			set { m_ShowItemId = value; }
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
			m_ScoreLimit = int.Parse(s[1]);
			m_ShowItemId = int.Parse(s[2]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				// Both values are parsed together, so reading ScoreLimit also fills ShowItemId.
				string[] s = dataRow.Split('\t');
				m_ScoreLimit = int.Parse(s[1]);
				m_ShowItemId = int.Parse(s[2]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
