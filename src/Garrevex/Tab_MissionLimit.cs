/*
 * Holds a mission's start requirements: a level, a prerequisite mission id, an item id and count,
 * and a loop flag. Load parses the six columns eagerly or, in delayed mode, stores the row and
 * parses only the id. In that mode, the first read of any other property runs Init.
 */
namespace Garrevex
{
	using System;

	public class Tab_MissionLimit : IDataUnit
	{
		private int m_Id;
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		private int m_LowLevel;
		public int LowLevel
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_LowLevel;
			}

			set
			{
				m_LowLevel = value;
			}
		}

		private int m_PreMission;
		public int PreMission
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_PreMission;
			}

			set
			{
				m_PreMission = value;
			}
		}

		private int m_ItemNeed;
		public int ItemNeed
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemNeed;
			}

			set
			{
				m_ItemNeed = value;
			}
		}

		private int m_ItemCount;
		public int ItemCount
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemCount;
			}

			set
			{
				m_ItemCount = value;
			}
		}

		private bool m_IsLoop;
		public bool IsLoop
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_IsLoop;
			}

			set
			{
				m_IsLoop = value;
			}
		}

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Under delayed loading this is the only parsing done until a requirement is read,
				// so a malformed later column raises its exception from that getter rather than
				// from Load.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);//id
			this.m_LowLevel = int.Parse(s[1]);//等级要求
			this.m_PreMission = int.Parse(s[2]);//开启任务需要的前置任务id
			this.m_ItemNeed = int.Parse(s[3]);//消耗道具id
			this.m_ItemCount = int.Parse(s[4]);//消耗道具数量
			// Any casing of "true" sets the flag; "1" or an empty cell leaves it false.
			this.m_IsLoop = s[5].ToUpper().Equals("TRUE");//是否允许循环
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// Needs at least six columns in the stored row, or indexing s[5] throws
			// IndexOutOfRangeException.
			string[] s = dataRow.Split('\t');
			this.m_LowLevel = int.Parse(s[1]);
			this.m_PreMission = int.Parse(s[2]);
			this.m_ItemNeed = int.Parse(s[3]);
			this.m_ItemCount = int.Parse(s[4]);
			this.m_IsLoop = s[5].ToUpper().Equals("TRUE");
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionLimitProvider : DataInstance<Tab_MissionLimit>
	{
	}
}
