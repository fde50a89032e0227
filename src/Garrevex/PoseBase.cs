/*
 * Parses tab-separated rows into pose records. Load either fills every field at once or, when
 * DataProvider.IsDelayLoad is on, stores the row and parses only the Id. In the delayed case the
 * first read of another property calls Init, which fills the rest.
 */
using System;

namespace Garrevex
{
	public class Tab_PoseBase : IDataUnit
	{
		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Layout: 0 Id, 1 Name, 2 IconPath, 3 AnimationID, 4 TextID, 5 UnlockID, 6 IsUsePaoPao, 7
		/// AchievementID.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_Id = int.Parse(datas[index++]);
			m_Name = datas[index++];
			m_IconPath = datas[index++];
			m_AnimationID = int.Parse(datas[index++]);
			m_TextID = int.Parse(datas[index++]);
			m_UnlockID = int.Parse(datas[index++]);
			// The cell is upper-cased and compared with "TRUE", so "true" and "True" both give
			// true. Any other text, including "1" or an empty cell, gives false without throwing.
			m_IsUsePaoPao = (datas[index++].ToUpper().Equals("TRUE") ? 1 : 0) == 1;
			m_AchievementID = int.Parse(datas[index++]);

			mIsInit = true;
		}

		public int Id
		{
		    get
		    {
			    return this.m_Id;
		    }

		    set
		    {
			    this.m_Id = value;
		    }
		}
		public string Name
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Name;
		    }

		    set
		    {
			    this.m_Name = value;
		    }
		}
		public string IconPath
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_IconPath;
		    }

		    set
		    {
			    this.m_IconPath = value;
		    }
		}
		public int AnimationID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AnimationID;
		    }

		    set
		    {
			    this.m_AnimationID = value;
		    }
		}
		public int TextID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_TextID;
		    }

		    set
		    {
			    this.m_TextID = value;
		    }
		}
		public int UnlockID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_UnlockID;
		    }

		    set
		    {
			    this.m_UnlockID = value;
		    }
		}
		public bool IsUsePaoPao
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_IsUsePaoPao;
		    }

		    set
		    {
			    this.m_IsUsePaoPao = value;
		    }
		}
		public int AchievementID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AchievementID;
		    }

		    set
		    {
			    this.m_AchievementID = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			m_Name = datas[index++];
			m_IconPath = datas[index++];
			m_AnimationID = int.Parse(datas[index++]);
			m_TextID = int.Parse(datas[index++]);
			m_UnlockID = int.Parse(datas[index++]);
			// Uses the same upper-case test as Load, so the eager and delayed paths read a cell
			// the same way.
			m_IsUsePaoPao = (datas[index++].ToUpper().Equals("TRUE") ? 1 : 0) == 1;
			m_AchievementID = int.Parse(datas[index++]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_Id;
	    private string m_Name;
	    private string m_IconPath;
	    private int m_AnimationID;
	    private int m_TextID;
	    private int m_UnlockID;
	    private bool m_IsUsePaoPao;
	    private int m_AchievementID;

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		
	}

	public class Tab_PoseBaseProvider : DataInstance<Tab_PoseBase>
	{
	}
}
