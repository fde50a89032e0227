/*
 * Describes one row of a collection-task table keyed by Index rather than Id: scene, point group,
 * counts, monster, item, a team flag and a skill id. Load parses everything at once or, in delayed
 * mode, stores the text and parses only the key. In that mode, the first read of any other
 * property runs Init to parse the remaining eight columns.
 */
namespace Garrevex
{
	using System;

	public class Tab_MissionCollectItem : IDataUnit
	{
		private int m_Index;
		/// <summary>
		/// Read without Init, which lets GetId return the key under delayed loading without parsing
		/// the rest of the row.
		/// </summary>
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

		private int m_SceneId;
		public int SceneId
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_SceneId;
			}

			set
			{
				m_SceneId = value;
			}
		}

		private int m_GroupPointID;
		public int GroupPointID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_GroupPointID;
			}

			set
			{
				m_GroupPointID = value;
			}
		}

		private int m_GroupPointCount;
		public int GroupPointCount
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_GroupPointCount;
			}

			set
			{
				m_GroupPointCount = value;
			}
		}

		private int m_RandomPosID;
		public int RandomPosID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_RandomPosID;
			}

			set
			{
				m_RandomPosID = value;
			}
		}

		private int m_MonsterID;
		public int MonsterID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MonsterID;
			}

			set
			{
				m_MonsterID = value;
			}
		}

		private int m_ItemID;
		public int ItemID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemID;
			}

			set
			{
				m_ItemID = value;
			}
		}

		private bool m_IsTeamCollect;
		public bool IsTeamCollect
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_IsTeamCollect;
			}

			set
			{
				m_IsTeamCollect = value;
			}
		}

		private int m_SkillId;
		public int SkillId
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_SkillId;
			}

			set
			{
				m_SkillId = value;
			}
		}

		/// <summary>
		/// Set by the eager path of Load or by Init; until then, every getter except Index calls
		/// Init.
		/// </summary>
		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The key is the text before the first tab, so a row beginning "7\t1001\t" gives
				// 7.
				this.m_Index = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Index = int.Parse(s[0]);
			this.m_SceneId = int.Parse(s[1]);//\u573a\u666fid
			this.m_GroupPointID = int.Parse(s[2]);
			this.m_GroupPointCount = int.Parse(s[3]);//\u540c\u65f6\u5b58\u5728\u6570\u91cf
			this.m_RandomPosID = int.Parse(s[4]);
			this.m_MonsterID = int.Parse(s[5]);
			this.m_ItemID = int.Parse(s[6]);//\u63a1\u96c6\u7269ID
			// A case-insensitive match on "TRUE": "true" and "True" give true, while "1", "yes" or
			// an empty cell give false.
			this.m_IsTeamCollect = s[7].ToUpper().Equals("TRUE");
			this.m_SkillId = int.Parse(s[8]);//\u4f7f\u7528\u6280\u80fdID
			mIsInit = true;
		}

		public int GetId()
		{
			return Index;
		}

		private void Init()
		{
			// Needs at least nine columns, or indexing s[8] throws IndexOutOfRangeException.
			string[] s = dataRow.Split('\t');
			this.m_SceneId = int.Parse(s[1]);
			this.m_GroupPointID = int.Parse(s[2]);
			this.m_GroupPointCount = int.Parse(s[3]);
			this.m_RandomPosID = int.Parse(s[4]);
			this.m_MonsterID = int.Parse(s[5]);
			this.m_ItemID = int.Parse(s[6]);
			this.m_IsTeamCollect = s[7].ToUpper().Equals("TRUE");
			this.m_SkillId = int.Parse(s[8]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionCollectItemProvider : DataInstance<Tab_MissionCollectItem>
	{
	}
}
