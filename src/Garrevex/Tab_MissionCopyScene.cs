/*
 * Maps a mission id to a copy scene id and a flag read from column 2. Load parses both eagerly, or
 * Init parses them on first access when DataProvider.IsDelayLoad is set.
 */
namespace Garrevex
{
	using System;

	public class Tab_MissionCopyScene : IDataUnit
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

		private int m_CopySceneID;
		public int CopySceneID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_CopySceneID;
			}

			set
			{
				m_CopySceneID = value;
			}
		}

		private bool m_IsEnterCSOnAccept;
		public bool IsEnterCSOnAccept
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_IsEnterCSOnAccept;
			}

			set
			{
				m_IsEnterCSOnAccept = value;
			}
		}

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);
			this.m_CopySceneID = int.Parse(s[1]);//副本id
			// Any cell other than some casing of "true" reads as false.
			this.m_IsEnterCSOnAccept = s[2].ToUpper().Equals("TRUE");//领取任务时就进入副本
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// After this runs, dataRow is emptied and mIsInit keeps Init from splitting it again.
			string[] s = dataRow.Split('\t');
			this.m_CopySceneID = int.Parse(s[1]);
			this.m_IsEnterCSOnAccept = s[2].ToUpper().Equals("TRUE");
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionCopySceneProvider : DataInstance<Tab_MissionCopyScene>
	{
	}
}
