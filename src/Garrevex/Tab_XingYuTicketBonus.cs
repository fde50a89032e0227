/*
 * Holds one row of a bonus table: a limit, a description text and five reward/count pairs. Load
 * parses the 13 tab-separated columns directly, or, when DataProvider.IsDelayLoad is set, parses
 * only the ID and stores the row. The getters other than ID call Init once to parse the rest,
 * after which the stored text is cleared.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_XingYuTicketBonus : IDataUnit
	{
		private int m_ID;
		private int m_Limit;
		/// <summary>
		/// Copied as raw text from column 2, so it is the one field that cannot make parsing fail.
		/// </summary>
		private string m_MissionDesc;
		/// <summary>
		/// Paired with m_NumList by index, from columns 3+2i and 4+2i. For example, i=4 reads
		/// columns 11 and 12.
		/// </summary>
		private List<int> m_RewardList = new List<int>();
		private List<int> m_NumList = new List<int>();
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

		public int Limit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Limit;
			}
			set
			{
				m_Limit = value;
			}
		}

		/// <summary>
		/// 解锁描述
		/// </summary>
		public string MissionDesc
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MissionDesc;
			}
			set
			{
				m_MissionDesc = value;
			}
		}

		/// <summary>
		/// 第一次通关奖励ID
		/// </summary>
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

		/// <summary>
		/// 第一次通关奖励数量
		/// </summary>
		public List<int> NumList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_NumList;
			}
			set
			{
				m_NumList = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The leading field up to the first tab is the ID. A row without a tab throws
				// here.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(strArr);
				return;
			}
			// The row needs at least 13 columns. Anything after index 12 is ignored.
			var strArray = dataRow.Split('\t');
			m_ID = int.Parse(strArray[0]);
			m_Limit = int.Parse(strArray[1]);
			m_MissionDesc = strArray[2];
			m_RewardList.Add(int.Parse(strArray[3]));
			m_NumList.Add(int.Parse(strArray[4]));
			m_RewardList.Add(int.Parse(strArray[5]));
			m_NumList.Add(int.Parse(strArray[6]));
			m_RewardList.Add(int.Parse(strArray[7]));
			m_NumList.Add(int.Parse(strArray[8]));
			m_RewardList.Add(int.Parse(strArray[9]));
			m_NumList.Add(int.Parse(strArray[10]));
			m_RewardList.Add(int.Parse(strArray[11]));
			m_NumList.Add(int.Parse(strArray[12]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Mirrors the eager branch of Load from column 1 onward, appending to the lists, then
		/// marks the row parsed.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_Limit = int.Parse(strArray[1]);
			m_MissionDesc = strArray[2];
			m_RewardList.Add(int.Parse(strArray[3]));
			m_NumList.Add(int.Parse(strArray[4]));
			m_RewardList.Add(int.Parse(strArray[5]));
			m_NumList.Add(int.Parse(strArray[6]));
			m_RewardList.Add(int.Parse(strArray[7]));
			m_NumList.Add(int.Parse(strArray[8]));
			m_RewardList.Add(int.Parse(strArray[9]));
			m_NumList.Add(int.Parse(strArray[10]));
			m_RewardList.Add(int.Parse(strArray[11]));
			m_NumList.Add(int.Parse(strArray[12]));
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
	public class Tab_XingYuTicketBonusProvider : DataInstance<Tab_XingYuTicketBonus>
	{
	}
}
