/*
 * Holds one row of a tab-separated artifact table and turns its 35 columns into typed fields,
 * either at once or on first use. Load checks DataProvider.IsDelayLoad. When it is set, Load
 * parses only the leading ID and keeps the raw row. Otherwise it parses every column at once and
 * sets mIsInit. Every property getter except Id calls Init while mIsInit is false; Init parses the
 * kept row with the same column layout and then drops it. Load must run before any getter other
 * than Id is read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
	public class Tab_ArtifactBase : IDataUnit
	{
		private int m_Id;
		private string m_Name;
		private string m_NameSprite;
		private string m_Title;
		private string m_SubTitle;
		private int m_DescId;
		private string m_Getpath;
		private string m_GetpathName;
		private int m_FakeobjID;
		private string m_Icon;
		private int m_Class;
		private int m_Index;
		/// <summary>
		/// Filled from columns 12 and 13, so one parse adds two entries.
		/// </summary>
		private List<int> m_PassiveSkillList = new List<int>();
		private int m_MissionID;
		private int m_CopySceneID;
		private int m_LevelLimit;
		private int m_AttributeLessId;
		private int m_SceneGroupPointId;
		private float m_Scale;
		private float m_RotateY;
		private float m_OffsetY;
		private int m_SystemBroadCastId;
		/// <summary>
		/// Paired by index with m_LevelConditionList: entry i comes from column 23 + 2i and its
		/// condition from column 24 + 2i, for i = 0 to 3; for example, entry 2 is column 27 and its
		/// condition is column 28.
		/// </summary>
		private List<int> m_LevelAddPassiveSkillList = new List<int>();
		/// <summary>
		/// Holds columns 24, 26, 28 and 30 in that order, matching m_LevelAddPassiveSkillList entry
		/// for entry.
		/// </summary>
		private List<int> m_LevelConditionList = new List<int>();
		private int m_DropBoxId;
		private int m_LevelUpType;
		/// <summary>
		/// Read with long.Parse, so column 33 may hold values above the int range.
		/// </summary>
		private long m_GetExp;
		private int m_StrDescId;
		/// <summary>
		/// Holds the raw row only under delayed loading; Init empties it after parsing, and on the
		/// immediate path it is never set.
		/// </summary>
		private string dataRow = string.Empty;
		/// <summary>
		/// Set true once all columns are parsed, either by Load's immediate path or by Init; while
		/// it is false, every getter other than Id triggers Init.
		/// </summary>
		private bool mIsInit = false;
		#region 基本属性
		/// <summary>
		/// Load fills Id on both paths and this getter never calls Init, so reading Id or GetId
		/// leaves a delayed row unparsed.
		/// </summary>
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		#endregion
		public string Name
		{
			get
			{
				// Under delayed loading, the first read of any non-ID property parses the whole
				// row here; after that mIsInit is true and the check does nothing.
				if (!mIsInit) Init();
				return this.m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		#region 基本属性
		public string NameSprite
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_NameSprite;
			}
			set
			{
				m_NameSprite = value;
			}
		}
		#endregion
		#region 基本属性
		public string Title
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Title;
			}
			set
			{
				m_Title = value;
			}
		}
		#endregion
		#region 基本属性
		public string SubTitle
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_SubTitle;
			}
			set
			{
				m_SubTitle = value;
			}
		}
		#endregion
		#region 基本属性
		public int DescId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_DescId;
			}
			set
			{
				m_DescId = value;
			}
		}
		#endregion
		#region 基本属性
		public string Getpath
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Getpath;
			}
			set
			{
				m_Getpath = value;
			}
		}
		#endregion
		#region 基本属性
		public string GetpathName
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_GetpathName;
			}
			set
			{
				m_GetpathName = value;
			}
		}
		#endregion
		#region 基本属性
		public int FakeobjID
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_FakeobjID;
			}
			set
			{
				m_FakeobjID = value;
			}
		}
		#endregion
		#region 基本属性
		public string Icon
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}
		#endregion
		#region 基本属性
		public int Class
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Class;
			}
			set
			{
				m_Class = value;
			}
		}
		#endregion
		#region 基本属性
		public int Index
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Index;
			}
			set
			{
				m_Index = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns the list object itself, so a caller that adds to or removes from it changes this
		/// row's cached data.
		/// </summary>
		public List<int> PassiveSkillList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_PassiveSkillList;
			}
			set
			{
				m_PassiveSkillList = value;
			}
		}
		#region 基本属性
		public int MissionID
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_MissionID;
			}
			set
			{
				m_MissionID = value;
			}
		}
		#endregion
		#region 基本属性
		public int CopySceneID
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_CopySceneID;
			}
			set
			{
				m_CopySceneID = value;
			}
		}
		#endregion
		#region 基本属性
		public int LevelLimit
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_LevelLimit;
			}
			set
			{
				m_LevelLimit = value;
			}
		}
		#endregion
		#region 基本属性
		public int AttributeLessId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AttributeLessId;
			}
			set
			{
				m_AttributeLessId = value;
			}
		}
		#endregion
		#region 基本属性
		public int SceneGroupPointId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_SceneGroupPointId;
			}
			set
			{
				m_SceneGroupPointId = value;
			}
		}
		#endregion
		#region 基本属性
		public float Scale
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Scale;
			}
			set
			{
				m_Scale = value;
			}
		}
		#endregion
		#region 基本属性
		public float RotateY
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_RotateY;
			}
			set
			{
				m_RotateY = value;
			}
		}
		#endregion
		#region 基本属性
		public float OffsetY
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_OffsetY;
			}
			set
			{
				m_OffsetY = value;
			}
		}
		#endregion
		#region 基本属性
		public int SystemBroadCastId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_SystemBroadCastId;
			}
			set
			{
				m_SystemBroadCastId = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns the same list object that Init appends to, four entries after one parse.
		/// </summary>
		public List<int> LevelAddPassiveSkillList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_LevelAddPassiveSkillList;
			}
			set
			{
				m_LevelAddPassiveSkillList = value;
			}
		}
		public List<int> LevelConditionList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_LevelConditionList;
			}
			set
			{
				m_LevelConditionList = value;
			}
		}
		#region 基本属性
		public int DropBoxId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_DropBoxId;
			}
			set
			{
				m_DropBoxId = value;
			}
		}
		#endregion
		#region 基本属性
		public int LevelUpType
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_LevelUpType;
			}
			set
			{
				m_LevelUpType = value;
			}
		}
		#endregion
		#region 基本属性
		public long GetExp
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_GetExp;
			}
			set
			{
				m_GetExp = value;
			}
		}
		#endregion
		#region 基本属性
		public int StrDescId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_StrDescId;
			}
			set
			{
				m_StrDescId = value;
			}
		}
		#endregion

		/// <summary>
		/// Expects one table row with cells separated by tab characters, in the column order that
		/// the assignments below read.
		/// </summary>
		public void Load(string dataRow)
		{
			// Delayed path: Load parses only the ID and leaves every other column to Init.
			if (DataProvider.IsDelayLoad)
			{
				// The this. prefix separates the field from the parameter of the same name. The ID
				// is the text before the first tab, so "1001\t..." gives Substring(0, 4) = "1001"
				// and Id 1001. A row with no tab makes IndexOf return -1, and Substring then
				// throws ArgumentOutOfRangeException.
				this.dataRow = dataRow;
				//读取ID
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				// mIsInit stays false here, which is what makes the getters call Init later.
				return;
			}

            // Immediate path: Split keeps empty cells, so an empty numeric cell reaches int.Parse
            // and throws FormatException. A row with fewer than 35 columns throws
            // IndexOutOfRangeException, and any extra columns are ignored.
            string[] values = dataRow.Split('\t');
            this.m_Id = int.Parse(values[0]);
            this.m_Name = values[1];
            this.m_NameSprite = values[2];
            this.m_Title = values[3];
            this.m_SubTitle = values[4];
            this.m_DescId = int.Parse(values[5]);
            this.m_Getpath = values[6];
            this.m_GetpathName = values[7];
            this.m_FakeobjID = int.Parse(values[8]);
            this.m_Icon = values[9];
            this.m_Class = int.Parse(values[10]);
            this.m_Index = int.Parse(values[11]);
            m_PassiveSkillList.Add(int.Parse(values[12]));
            m_PassiveSkillList.Add(int.Parse(values[13]));
            this.m_MissionID = int.Parse(values[14]);
            this.m_CopySceneID = int.Parse(values[15]);
            this.m_LevelLimit = int.Parse(values[16]);
            this.m_AttributeLessId = int.Parse(values[17]);
            this.m_SceneGroupPointId = int.Parse(values[18]);
            // Floats are parsed with InvariantCulture, so a period is always the decimal
            // separator; "1.25" gives 1.25 whatever the device locale is.
            this.m_Scale = float.Parse(values[19], CultureInfo.InvariantCulture);
            this.m_RotateY = float.Parse(values[20], CultureInfo.InvariantCulture);
            this.m_OffsetY = float.Parse(values[21], CultureInfo.InvariantCulture);
            this.m_SystemBroadCastId = int.Parse(values[22]);
            // The eight columns 23 to 30 alternate between the two lists, so each list ends with
            // four entries in matching order.
            m_LevelAddPassiveSkillList.Add(int.Parse(values[23]));
            m_LevelConditionList.Add(int.Parse(values[24]));
            m_LevelAddPassiveSkillList.Add(int.Parse(values[25]));
            m_LevelConditionList.Add(int.Parse(values[26]));
            m_LevelAddPassiveSkillList.Add(int.Parse(values[27]));
            m_LevelConditionList.Add(int.Parse(values[28]));
            m_LevelAddPassiveSkillList.Add(int.Parse(values[29]));
            m_LevelConditionList.Add(int.Parse(values[30]));
            this.m_DropBoxId = int.Parse(values[31]);
            this.m_LevelUpType = int.Parse(values[32]);
            this.m_GetExp = long.Parse(values[33]);
            this.m_StrDescId = int.Parse(values[34]);

            // Marks the row parsed, so no getter calls Init, which would otherwise split the empty
            // dataRow.
            mIsInit = true;
		}

		/// <summary>
		/// Returns Id through its getter, which does not trigger Init.
		/// </summary>
		public int GetId()
		{
			return Id;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Reads the row kept by Load's delayed path, skipping column 0 because Load already
			// parsed the ID. If Load never stored a row, the empty dataRow splits into one element
			// and values[1] throws IndexOutOfRangeException.
			string[] values = dataRow.Split('\t');
			this.m_Name = values[1];
			this.m_NameSprite = values[2];
			this.m_Title = values[3];
			this.m_SubTitle = values[4];
			this.m_DescId = int.Parse(values[5]);
			this.m_Getpath = values[6];
			this.m_GetpathName = values[7];
			this.m_FakeobjID = int.Parse(values[8]);
			this.m_Icon = values[9];
			this.m_Class = int.Parse(values[10]);
			this.m_Index = int.Parse(values[11]);
			// The lists start empty from their field initializers and are appended to, so a first
			// Init gives two passive skills, four level skills and four conditions.
			m_PassiveSkillList.Add(int.Parse(values[12]));
			m_PassiveSkillList.Add(int.Parse(values[13]));
			this.m_MissionID = int.Parse(values[14]);
			this.m_CopySceneID = int.Parse(values[15]);
			this.m_LevelLimit = int.Parse(values[16]);
			this.m_AttributeLessId = int.Parse(values[17]);
			this.m_SceneGroupPointId = int.Parse(values[18]);
			this.m_Scale = float.Parse(values[19], CultureInfo.InvariantCulture);
			this.m_RotateY = float.Parse(values[20], CultureInfo.InvariantCulture);
			this.m_OffsetY = float.Parse(values[21], CultureInfo.InvariantCulture);
			this.m_SystemBroadCastId = int.Parse(values[22]);
			m_LevelAddPassiveSkillList.Add(int.Parse(values[23]));
			m_LevelConditionList.Add(int.Parse(values[24]));
			m_LevelAddPassiveSkillList.Add(int.Parse(values[25]));
			m_LevelConditionList.Add(int.Parse(values[26]));
			m_LevelAddPassiveSkillList.Add(int.Parse(values[27]));
			m_LevelConditionList.Add(int.Parse(values[28]));
			m_LevelAddPassiveSkillList.Add(int.Parse(values[29]));
			m_LevelConditionList.Add(int.Parse(values[30]));
			this.m_DropBoxId = int.Parse(values[31]);
			this.m_LevelUpType = int.Parse(values[32]);
			this.m_GetExp = long.Parse(values[33]);
			this.m_StrDescId = int.Parse(values[34]);
			// Set only after every parse above succeeds; if one throws, mIsInit stays false and
			// dataRow is kept, so the next getter runs Init again.
			mIsInit = true;
			// Drops the raw text now that its values live in the fields.
			dataRow = string.Empty;
		}
	}
}
