/*
 * Holds one row of a mission table made only of integer fields: target, reward, level and rank
 * limits, weight, activity ID and event type. Load parses the 13 tab-separated columns at once,
 * or, when DataProvider.IsDelayLoad is set, parses only MissionID and keeps the row. Every getter
 * other than MissionID calls Init on first use. Init parses the remaining columns from the kept
 * text and then clears it, so Load must precede those getters.
 */
using System;

namespace Garrevex
{
	public class Tab_XingYunMission : IDataUnit
	{
		/// <summary>
		/// The key of the row, returned by GetId. It is always parsed in Load, so its getter never
		/// triggers Init.
		/// </summary>
		private int m_MissionID;
		/// <summary>
		/// Stored as a number, not text, so column 1 has to contain an integer or parsing throws.
		/// </summary>
		private int m_MissionDesc;
		private int m_MissionType;
		private int m_MissionTargetNum;
		private int m_RewardID;
		private int m_RewardNum;
		private int m_LevelLimitType;
		private int m_MinLevelLimit;
		private int m_MaxLevelLimit;
		private int m_RankLimit;
		private int m_Weights;
		private int m_ActivityBaseId;
		private int m_EventType;
		/// <summary>
		/// Guards the getters: once a full parse has run, Init is not called again.
		/// </summary>
		private bool mIsInit = false;

		public int MissionID
		{
			get
			{
				return m_MissionID;
			}
			set
			{
				m_MissionID = value;
			}
		}

		/// <summary>
		/// 任务描述
		/// </summary>
		public int MissionDesc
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
		/// 任务类型
		/// </summary>
		public int MissionType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MissionType;
			}
			set
			{
				m_MissionType = value;
			}
		}

		/// <summary>
		/// 任务数量
		/// </summary>
		public int MissionTargetNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MissionTargetNum;
			}
			set
			{
				m_MissionTargetNum = value;
			}
		}

		/// <summary>
		/// 奖励ID
		/// </summary>
		public int RewardID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardID;
			}
			set
			{
				m_RewardID = value;
			}
		}

		/// <summary>
		/// 奖励数量
		/// </summary>
		public int RewardNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardNum;
			}
			set
			{
				m_RewardNum = value;
			}
		}

		/// <summary>
		/// 等级类型
		/// </summary>
		public int LevelLimitType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LevelLimitType;
			}
			set
			{
				m_LevelLimitType = value;
			}
		}

		/// <summary>
		/// 最低等级要求
		/// </summary>
		public int MinLevelLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MinLevelLimit;
			}
			set
			{
				m_MinLevelLimit = value;
			}
		}

		/// <summary>
		/// 最高等级要求
		/// </summary>
		public int MaxLevelLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MaxLevelLimit;
			}
			set
			{
				m_MaxLevelLimit = value;
			}
		}

		/// <summary>
		/// 排名限制
		/// </summary>
		public int RankLimit
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RankLimit;
			}
			set
			{
				m_RankLimit = value;
			}
		}

		/// <summary>
		/// 出现权值
		/// </summary>
		public int Weights
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Weights;
			}
			set
			{
				m_Weights = value;
			}
		}

		/// <summary>
		/// 平台后台配置的活动ID
		/// </summary>
		public int ActivityBaseId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ActivityBaseId;
			}
			set
			{
				m_ActivityBaseId = value;
			}
		}

		/// <summary>
		/// 任务事件类型
		/// </summary>
		public int EventType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EventType;
			}
			set
			{
				m_EventType = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes everything before the first tab as MissionID. A row with no tab makes
				// Substring throw.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_MissionID = int.Parse(strArr);
				return;
			}
			// The row must supply at least 13 columns. Later columns are ignored.
			var strArray = dataRow.Split('\t');
			m_MissionID = int.Parse(strArray[0]);
			// Parsed with int.Parse like every other field, so a non-numeric description column
			// fails the whole Load.
			m_MissionDesc = int.Parse(strArray[1]);
			m_MissionType = int.Parse(strArray[2]);
			m_MissionTargetNum = int.Parse(strArray[3]);
			m_RewardID = int.Parse(strArray[4]);
			m_RewardNum = int.Parse(strArray[5]);
			m_LevelLimitType = int.Parse(strArray[6]);
			m_MinLevelLimit = int.Parse(strArray[7]);
			m_MaxLevelLimit = int.Parse(strArray[8]);
			m_RankLimit = int.Parse(strArray[9]);
			m_Weights = int.Parse(strArray[10]);
			m_ActivityBaseId = int.Parse(strArray[11]);
			m_EventType = int.Parse(strArray[12]);
			mIsInit = true;
		}

		public int GetId()
		{
			return MissionID;
		}

		/// <summary>
		/// Covers columns 1 to 12 only, since Load already set MissionID from column 0.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_MissionDesc = int.Parse(strArray[1]);
			m_MissionType = int.Parse(strArray[2]);
			m_MissionTargetNum = int.Parse(strArray[3]);
			m_RewardID = int.Parse(strArray[4]);
			m_RewardNum = int.Parse(strArray[5]);
			m_LevelLimitType = int.Parse(strArray[6]);
			m_MinLevelLimit = int.Parse(strArray[7]);
			m_MaxLevelLimit = int.Parse(strArray[8]);
			m_RankLimit = int.Parse(strArray[9]);
			m_Weights = int.Parse(strArray[10]);
			m_ActivityBaseId = int.Parse(strArray[11]);
			m_EventType = int.Parse(strArray[12]);
			mIsInit = true;
			// Releases the raw row after parsing. mIsInit keeps any later getter from splitting
			// the now empty text.
			this.dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Provider type for these rows, with no members of its own beyond DataInstance.
	/// </summary>
	public class Tab_XingYunMissionProvider : DataInstance<Tab_XingYunMission>
	{
	}
}
