/*
 * Holds one row of a reward-pool table: an ID, a type and five reward/parameter pairs. Load parses
 * the 12 tab-separated columns at once, or, when DataProvider.IsDelayLoad is set, parses only the
 * ID and defers the rest to Init. Init runs on the first read of Type, RewardList or ParamList,
 * and then clears the stored text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_XingYuReward : IDataUnit
	{
		private int m_ID;
		private int m_Type;
		/// <summary>
		/// Built in lockstep with m_ParamList from columns 2+2i and 3+2i. For example, i=2 reads
		/// columns 6 and 7.
		/// </summary>
		private List<int> m_RewardList = new List<int>();
		private List<int> m_ParamList = new List<int>();
		private bool mIsInit = false;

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

		/// <summary>
		/// 奖池类型
		/// </summary>
		public int Type
		{
			get
			{
				if (!mIsInit)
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

		public List<int> RewardList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardList;
			}
			set
			{
				m_RewardList = value;
			}
		}

		public List<int> ParamList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ParamList;
			}
			set
			{
				m_ParamList = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab. A row without a tab makes Substring
				// throw.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(strArr);
				return;
			}
			// Needs at least 12 columns. Non-numeric fields make int.Parse throw.
			var strArray = dataRow.Split('\t');
			m_ID = int.Parse(strArray[0]);
			m_Type = int.Parse(strArray[1]);
			m_RewardList.Add(int.Parse(strArray[2]));
			m_ParamList.Add(int.Parse(strArray[3]));
			m_RewardList.Add(int.Parse(strArray[4]));
			m_ParamList.Add(int.Parse(strArray[5]));
			m_RewardList.Add(int.Parse(strArray[6]));
			m_ParamList.Add(int.Parse(strArray[7]));
			m_RewardList.Add(int.Parse(strArray[8]));
			m_ParamList.Add(int.Parse(strArray[9]));
			m_RewardList.Add(int.Parse(strArray[10]));
			m_ParamList.Add(int.Parse(strArray[11]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Begins at column 1 because the ID was parsed in Load. Calling a getter before Load gives
		/// an empty row, and reading index 1 then throws.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_Type = int.Parse(strArray[1]);
			m_RewardList.Add(int.Parse(strArray[2]));
			m_ParamList.Add(int.Parse(strArray[3]));
			m_RewardList.Add(int.Parse(strArray[4]));
			m_ParamList.Add(int.Parse(strArray[5]));
			m_RewardList.Add(int.Parse(strArray[6]));
			m_ParamList.Add(int.Parse(strArray[7]));
			m_RewardList.Add(int.Parse(strArray[8]));
			m_ParamList.Add(int.Parse(strArray[9]));
			m_RewardList.Add(int.Parse(strArray[10]));
			m_ParamList.Add(int.Parse(strArray[11]));
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
	public class Tab_XingYuRewardProvider : DataInstance<Tab_XingYuReward>
	{
	}
}
