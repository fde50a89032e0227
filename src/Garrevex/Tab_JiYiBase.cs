/*
 * Models one seven-column row of a tab-separated table keyed by ID, with a name string and five
 * integers. Load either parses the whole row or, under DataProvider.IsDelayLoad, stores it and
 * reads just the ID. Init then fills the other fields on the first access to any property except
 * ID.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_JiYiBase:IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_Time;
		private int m_QuestCount;
		private int m_LimitFinger;
		private int m_Reward;
		private int m_RewardNumber;
		private bool mIsInit=false;
		
		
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
		public string Name
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		public int Time
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Time;
			}
			set
			{
				m_Time = value;
			}
		}
		public int QuestCount
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_QuestCount;
			}
			set
			{
				m_QuestCount = value;
			}
		}
		public int LimitFinger
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_LimitFinger;
			}
			set
			{
				m_LimitFinger = value;
			}
		}
		public int Reward
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Reward;
			}
			set
			{
				m_Reward = value;
			}
		}
		public int RewardNumber
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_RewardNumber;
			}
			set
			{
				m_RewardNumber = value;
			}
		}
		

		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_ID = int.Parse(param[0]);
				// Name is taken as the raw column text. Because the row is split on every tab, a
				// tab inside a name would shift every later column.
				m_Name = param[1];
				m_Time = int.Parse(param[2]);
				m_QuestCount = int.Parse(param[3]);
				m_LimitFinger = int.Parse(param[4]);
				m_Reward = int.Parse(param[5]);
				m_RewardNumber = int.Parse(param[6]);
				mIsInit=true;
			}

		}
		
		/// <summary>
		/// Returns the ID property, which Load fills in both modes and which does not trigger Init.
		/// </summary>
		public int GetId()
		{
			return ID;
		}
		
		private string dataRow=string.Empty;
		/// <summary>
		/// Reads columns 1 to 6, the same ones the non-delayed branch of Load reads after the ID.
		/// </summary>
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_Name = param[1];
			m_Time = int.Parse(param[2]);
			m_QuestCount = int.Parse(param[3]);
			m_LimitFinger = int.Parse(param[4]);
			m_Reward = int.Parse(param[5]);
			m_RewardNumber = int.Parse(param[6]);
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
