/*
 * Holds one row of a recharge table with an ID, a score limit and a type, parsed from three
 * tab-separated columns. Load parses them directly, or, under DataProvider.IsDelayLoad, Init
 * parses them lazily on the first read of ScoreLimit or Type.
 */
using System;
namespace Garrevex
{
	public class Tab_DailyRecharge : IDataUnit
	{
		private int m_ID;
		private int m_ScoreLimit;
		private int m_Type;
		private bool mIsInit = false;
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
			set
			{
				m_ScoreLimit = value;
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
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] tokens = dataRow.Split('	');
			m_ID = int.Parse(tokens[0]);
			m_ScoreLimit = int.Parse(tokens[1]);
			m_Type = int.Parse(tokens[2]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		/// <summary>
		/// Runs at most once per instance, since it sets mIsInit, and clears dataRow so the stored
		/// row text is not kept after parsing.
		/// </summary>
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_ScoreLimit = int.Parse(tokens[1]);
			m_Type = int.Parse(tokens[2]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_DailyRechargeProvider : DataInstance<Tab_DailyRecharge>
	{
	}
}
