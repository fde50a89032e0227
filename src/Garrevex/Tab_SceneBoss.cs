/*
 * Holds one nine-column tab-separated row placing a boss: scene ID, role base ID, X/Z position,
 * facing, refresh type, refresh time and existence time. Load parses the Id at once. The rest are
 * parsed immediately or, when DataProvider.IsDelayLoad is set, kept as raw text until a getter
 * other than Id calls Init. Both paths fill the same fields from the same columns.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_SceneBoss : IDataUnit
	{
		private int m_Id;
		/// <summary>
		///Boss编号
		/// </summary>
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

		private int m_SceneId;
		/// <summary>
		///场景ID
		/// </summary>
		public int SceneId
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_SceneId;
			}
            set
            {
                m_SceneId = value;
            }
		}

		private int m_RoleBaseId;
		/// <summary>
		///角色基础概要ID
		/// </summary>
		public int RoleBaseId
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_RoleBaseId;
			}
            set
            {
                m_RoleBaseId = value;
            }
		}

		/// <summary>
		/// Position and facing come from columns 3 to 5 and are parsed with the invariant culture,
		/// so 10.25 reads as ten and a quarter whatever the machine culture.
		/// </summary>
		private float m_PosX;
		/// <summary>
		///坐标X
		/// </summary>
		public float PosX
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PosX;
			}
            set
            {
                m_PosX = value;
            }
		}

		private float m_PosZ;
		/// <summary>
		///坐标Z
		/// </summary>
		public float PosZ
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PosZ;
			}
            set
            {
                m_PosZ = value;
            }
		}

		private float m_FaceDir;
		/// <summary>
		///朝向
		/// </summary>
		public float FaceDir
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_FaceDir;
			}
            set
            {
                m_FaceDir = value;
            }
		}

		/// <summary>
		/// Parsed as a plain int with no range check, so a value outside the listed ones is stored
		/// unchanged.
		/// </summary>
		private int m_RefreshType;
		/// <summary>
		///1-随机刷新 2-定时刷新
		/// </summary>
		public int RefreshType
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_RefreshType;
			}
            set
            {
                m_RefreshType = value;
            }
		}

		private int m_RefreshTime;
		/// <summary>
		///刷新时间
		/// </summary>
		public int RefreshTime
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_RefreshTime;
			}
            set
            {
                m_RefreshTime = value;
            }
		}

		private int m_ExistTime;
		/// <summary>
		///怪物存活时间
		/// </summary>
		public int ExistTime
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_ExistTime;
			}
            set
            {
                m_ExistTime = value;
            }
		}

		private bool mIsInit;
		/// <summary>
		/// Raw row kept only in deferred mode and cleared by Init after it parses columns 1 to 8.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// 解析一行数据，添加一行数据，没有调用初始化
		/// </summary>
		/// <param name="dataRow"></param>
		public void Load(string dataRow)
		{
            // In deferred mode only the Id is read here, from the text before the first tab. A
            // malformed remainder does not fail until the first lazy getter runs Init.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] cols = dataRow.Split('\t');

            this.m_Id = int.Parse(cols[0]);
			this.m_SceneId = int.Parse(cols[1]);
			this.m_RoleBaseId = int.Parse(cols[2]);
			this.m_PosX = float.Parse(cols[3], CultureInfo.InvariantCulture);
			this.m_PosZ = float.Parse(cols[4], CultureInfo.InvariantCulture);
			this.m_FaceDir = float.Parse(cols[5], CultureInfo.InvariantCulture);
			this.m_RefreshType = int.Parse(cols[6]);
			this.m_RefreshTime = int.Parse(cols[7]);
			this.m_ExistTime = int.Parse(cols[8]);
				
			mIsInit = true;
		}

		/// <summary>
		/// Reads the Id property, which never calls Init.
		/// </summary>
		public int GetId()
		{
		    return Id;
		}

		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_SceneId = int.Parse(cols[1]);
			this.m_RoleBaseId = int.Parse(cols[2]);
			this.m_PosX = float.Parse(cols[3], CultureInfo.InvariantCulture);
			this.m_PosZ = float.Parse(cols[4], CultureInfo.InvariantCulture);
			this.m_FaceDir = float.Parse(cols[5], CultureInfo.InvariantCulture);
			this.m_RefreshType = int.Parse(cols[6]);
			this.m_RefreshTime = int.Parse(cols[7]);
			this.m_ExistTime = int.Parse(cols[8]);
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
