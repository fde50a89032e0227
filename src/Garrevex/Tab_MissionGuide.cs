/*
 * Holds one guide row of five integer columns: id, a guide type, a condition type with its
 * parameter, and an interface id. Load parses them all, or in delayed mode stores the row and
 * parses only the id. In that mode, the first read of any other property runs Init on the stored
 * text.
 */
namespace Garrevex
{
	using System;

	public class Tab_MissionGuide : IDataUnit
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

		private int m_GuideTypeID;
		public int GuideTypeID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_GuideTypeID;
			}

			set
			{
				m_GuideTypeID = value;
			}
		}

		private int m_AttrType;
		public int AttrType
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_AttrType;
			}

			set
			{
				m_AttrType = value;
			}
		}

		private int m_AttrParam;
		public int AttrParam
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_AttrParam;
			}

			set
			{
				m_AttrParam = value;
			}
		}

		private int m_OpenUIID;
		public int OpenUIID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_OpenUIID;
			}

			set
			{
				m_OpenUIID = value;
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
			this.m_Id = int.Parse(s[0]);//id
			// Cells are not checked before parsing, so a blank cell throws FormatException.
			this.m_GuideTypeID = int.Parse(s[1]);
			this.m_AttrType = int.Parse(s[2]);//引导条件类型
			this.m_AttrParam = int.Parse(s[3]);//引导参数
			this.m_OpenUIID = int.Parse(s[4]);//打开界面id
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			string[] s = dataRow.Split('\t');
			this.m_GuideTypeID = int.Parse(s[1]);
			this.m_AttrType = int.Parse(s[2]);
			this.m_AttrParam = int.Parse(s[3]);
			this.m_OpenUIID = int.Parse(s[4]);
			mIsInit = true;
			// Init relies on mIsInit so that it never runs twice: a second call would split the
			// now empty string into one element and fail on s[1].
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionGuideProvider : DataInstance<Tab_MissionGuide>
	{
	}
}
