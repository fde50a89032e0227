/*
 * Holds one row of a mission table: a description, type and unlock fields, ten stage thresholds
 * with stage rewards, and a mission type, weight and display limit. Load either parses all 29
 * tab-separated columns or, when DataProvider.IsDelayLoad is set, parses just the ID and keeps the
 * row text. The first read of any getter other than ID then runs Init, which parses columns 1 to
 * 28 and clears the text. Reading such a getter before Load leaves Init with an empty row, and
 * indexing it throws.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_XingYuTicketMission : IDataUnit
	{
		private int m_ID;
		private string m_MissionDesc;
		private int m_Type;
		private int m_UI;
		private int m_UiNum;
		/// <summary>
		/// Read from its own column 5 and not derived from the lists, which always receive ten
		/// entries each.
		/// </summary>
		private int m_StageCount;
		/// <summary>
		/// Paired with m_StageRewardList by index, from columns 6+2i and 7+2i for i from 0 to 9.
		/// For example, i=9 reads columns 24 and 25.
		/// </summary>
		private List<int> m_StageList = new List<int>();
		private List<int> m_StageRewardList = new List<int>();
		private int m_MIssionType;
		private int m_Weight;
		private int m_Show;
		/// <summary>
		/// Becomes true after a full parse, from Load's eager branch or from Init, and is not
		/// reset.
		/// </summary>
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
		/// 任务描述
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
		/// 数据类型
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

		/// <summary>
		/// 解锁资源
		/// </summary>
		public int UI
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UI;
			}
			set
			{
				m_UI = value;
			}
		}

		/// <summary>
		/// 解锁关卡数
		/// </summary>
		public int UiNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UiNum;
			}
			set
			{
				m_UiNum = value;
			}
		}

		/// <summary>
		/// 阶段数量
		/// </summary>
		public int StageCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StageCount;
			}
			set
			{
				m_StageCount = value;
			}
		}

		/// <summary>
		/// 阶段数值
		/// </summary>
		public List<int> StageList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StageList;
			}
			set
			{
				m_StageList = value;
			}
		}

		/// <summary>
		/// 阶段奖励
		/// </summary>
		public List<int> StageRewardList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StageRewardList;
			}
			set
			{
				m_StageRewardList = value;
			}
		}

		/// <summary>
		/// 任务类型
		/// </summary>
		public int MIssionType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MIssionType;
			}
			set
			{
				m_MIssionType = value;
			}
		}

		/// <summary>
		/// 权值
		/// </summary>
		public int Weight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Weight;
			}
			set
			{
				m_Weight = value;
			}
		}

		/// <summary>
		/// 展示可领取任务上限
		/// </summary>
		public int Show
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Show;
			}
			set
			{
				m_Show = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab. Substring throws when the row has no
				// tab.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(strArr);
				return;
			}
			// Fewer than 29 columns make an index throw, and a non-integer in any parsed numeric
			// column makes int.Parse throw.
			var strArray = dataRow.Split('\t');
			m_ID = int.Parse(strArray[0]);
			// Column 1 is kept as text, so the numeric columns start at index 2.
			m_MissionDesc = strArray[1];
			m_Type = int.Parse(strArray[2]);
			m_UI = int.Parse(strArray[3]);
			m_UiNum = int.Parse(strArray[4]);
			m_StageCount = int.Parse(strArray[5]);
			m_StageList.Add(int.Parse(strArray[6]));
			m_StageRewardList.Add(int.Parse(strArray[7]));
			m_StageList.Add(int.Parse(strArray[8]));
			m_StageRewardList.Add(int.Parse(strArray[9]));
			m_StageList.Add(int.Parse(strArray[10]));
			m_StageRewardList.Add(int.Parse(strArray[11]));
			m_StageList.Add(int.Parse(strArray[12]));
			m_StageRewardList.Add(int.Parse(strArray[13]));
			m_StageList.Add(int.Parse(strArray[14]));
			m_StageRewardList.Add(int.Parse(strArray[15]));
			m_StageList.Add(int.Parse(strArray[16]));
			m_StageRewardList.Add(int.Parse(strArray[17]));
			m_StageList.Add(int.Parse(strArray[18]));
			m_StageRewardList.Add(int.Parse(strArray[19]));
			m_StageList.Add(int.Parse(strArray[20]));
			m_StageRewardList.Add(int.Parse(strArray[21]));
			m_StageList.Add(int.Parse(strArray[22]));
			m_StageRewardList.Add(int.Parse(strArray[23]));
			m_StageList.Add(int.Parse(strArray[24]));
			m_StageRewardList.Add(int.Parse(strArray[25]));
			// The three trailing scalars follow the twenty stage columns, at indices 26 to 28.
			m_MIssionType = int.Parse(strArray[26]);
			m_Weight = int.Parse(strArray[27]);
			m_Show = int.Parse(strArray[28]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Repeats the parse from column 1, because column 0 was consumed in Load, and appends the
		/// stage pairs to the lists.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_MissionDesc = strArray[1];
			m_Type = int.Parse(strArray[2]);
			m_UI = int.Parse(strArray[3]);
			m_UiNum = int.Parse(strArray[4]);
			m_StageCount = int.Parse(strArray[5]);
			m_StageList.Add(int.Parse(strArray[6]));
			m_StageRewardList.Add(int.Parse(strArray[7]));
			m_StageList.Add(int.Parse(strArray[8]));
			m_StageRewardList.Add(int.Parse(strArray[9]));
			m_StageList.Add(int.Parse(strArray[10]));
			m_StageRewardList.Add(int.Parse(strArray[11]));
			m_StageList.Add(int.Parse(strArray[12]));
			m_StageRewardList.Add(int.Parse(strArray[13]));
			m_StageList.Add(int.Parse(strArray[14]));
			m_StageRewardList.Add(int.Parse(strArray[15]));
			m_StageList.Add(int.Parse(strArray[16]));
			m_StageRewardList.Add(int.Parse(strArray[17]));
			m_StageList.Add(int.Parse(strArray[18]));
			m_StageRewardList.Add(int.Parse(strArray[19]));
			m_StageList.Add(int.Parse(strArray[20]));
			m_StageRewardList.Add(int.Parse(strArray[21]));
			m_StageList.Add(int.Parse(strArray[22]));
			m_StageRewardList.Add(int.Parse(strArray[23]));
			m_StageList.Add(int.Parse(strArray[24]));
			m_StageRewardList.Add(int.Parse(strArray[25]));
			m_MIssionType = int.Parse(strArray[26]);
			m_Weight = int.Parse(strArray[27]);
			m_Show = int.Parse(strArray[28]);
			mIsInit = true;
			// Clears the kept row once every field has been filled from it.
			this.dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Provider type for these rows, adding nothing to DataInstance.
	/// </summary>
	public class Tab_XingYuTicketMissionProvider : DataInstance<Tab_XingYuTicketMission>
	{
	}
}
