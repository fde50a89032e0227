/*
 * Describes a kill task keyed by Index: a name, three monster id/count pairs, a team flag, two
 * reward numbers and a target flag. Load parses twelve columns at once or, in delayed mode, keeps
 * the text and parses only the key. Init then parses columns 1 to 11 on the first read of another
 * property. The id and count lists are filled together, so index i of one matches index i of the
 * other.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;

	public class Tab_MissionKillMonster : IDataUnit
	{
		private int m_Index;
		public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}

		/// <summary>
		/// Taken as raw text from column 1, so unlike the numeric columns, an empty cell gives an
		/// empty name rather than an exception.
		/// </summary>
		private string m_MonsterName;
		public string MonsterName
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MonsterName;
			}

			set
			{
				m_MonsterName = value;
			}
		}

		private List<int> m_MonsterDataIDList = new List<int>();
		public List<int> MonsterDataIDList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MonsterDataIDList;
			}

			set
			{
				m_MonsterDataIDList = value;
			}
		}

		private List<int> m_MonsterCountList = new List<int>();
		public List<int> MonsterCountList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MonsterCountList;
			}

			set
			{
				m_MonsterCountList = value;
			}
		}

		private bool m_IsTeamKill;
		public bool IsTeamKill
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_IsTeamKill;
			}

			set
			{
				m_IsTeamKill = value;
			}
		}

		private int m_HelpWeakReward;
		public int HelpWeakReward
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_HelpWeakReward;
			}

			set
			{
				m_HelpWeakReward = value;
			}
		}

		private int m_HelpWeakRewardMax;
		public int HelpWeakRewardMax
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_HelpWeakRewardMax;
			}

			set
			{
				m_HelpWeakRewardMax = value;
			}
		}

		private int m_TargetFlag;
		public int TargetFlag
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetFlag;
			}

			set
			{
				m_TargetFlag = value;
			}
		}

		/// <summary>
		/// While this is false, every getter except Index calls Init.
		/// </summary>
		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Index = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Index = int.Parse(s[0]);
			this.m_MonsterName = s[1];
			// Columns 2 to 7 alternate monster id and count, so "3001 5 3002 2 0 0" gives
			// MonsterDataIDList [3001,3002,0] and MonsterCountList [5,2,0]; a zero pair still
			// takes a slot.
			this.m_MonsterDataIDList.Add(int.Parse(s[2]));
			this.m_MonsterCountList.Add(int.Parse(s[3]));
			this.m_MonsterDataIDList.Add(int.Parse(s[4]));
			this.m_MonsterCountList.Add(int.Parse(s[5]));
			this.m_MonsterDataIDList.Add(int.Parse(s[6]));
			this.m_MonsterCountList.Add(int.Parse(s[7]));
			// Only a case-insensitive "TRUE" gives true; any other text, including an empty cell,
			// gives false.
			this.m_IsTeamKill = s[8].ToUpper().Equals("TRUE");
			this.m_HelpWeakReward = int.Parse(s[9]);//帮人秒杀时的经验比率
			this.m_HelpWeakRewardMax = int.Parse(s[10]);//帮人秒怪时的经验最大值
			this.m_TargetFlag = int.Parse(s[11]);//目标flag
			mIsInit = true;
		}

		public int GetId()
		{
			return Index;
		}

		private void Init()
		{
			// Parses the same columns as the eager path except column 0, which Load already turned
			// into m_Index.
			string[] s = dataRow.Split('\t');
			this.m_MonsterName = s[1];
			this.m_MonsterDataIDList.Add(int.Parse(s[2]));
			this.m_MonsterCountList.Add(int.Parse(s[3]));
			this.m_MonsterDataIDList.Add(int.Parse(s[4]));
			this.m_MonsterCountList.Add(int.Parse(s[5]));
			this.m_MonsterDataIDList.Add(int.Parse(s[6]));
			this.m_MonsterCountList.Add(int.Parse(s[7]));
			this.m_IsTeamKill = s[8].ToUpper().Equals("TRUE");
			this.m_HelpWeakReward = int.Parse(s[9]);
			this.m_HelpWeakRewardMax = int.Parse(s[10]);
			this.m_TargetFlag = int.Parse(s[11]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionKillMonsterProvider : DataInstance<Tab_MissionKillMonster>
	{
	}
}
