/*
 * Holds one row of a 37-column tab-separated table: names, sprite and icon strings, level and
 * scene limits, three float display values, eight passive skill ids and two long values. Load
 * either parses every column at once or, when DataProvider.IsDelayLoad is set, parses only Id and
 * keeps the raw row. The first read of any other property then calls Init, which parses columns 1
 * to 36, sets mIsInit and drops the row text. Load and Init repeat the same column mapping, so a
 * column change has to be made in both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Garrevex
{
	public class Tab_DestinyBase : IDataUnit
	{
		private int m_Id;
		private string m_Name;
		private int m_MaxLv;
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
		private int m_MissionID;
		private int m_CopySceneID;
		private int m_LevelLimit;
		private int m_HuaShenLevelLimit;
		private long m_AttributeLessId;
		private int m_GoldAttackIce;
		private int m_GoldAttackFire;
		private int m_SceneGroupPointId;
		private float m_Scale;
		private float m_RotateY;
		private float m_OffsetY;
		private int m_SystemBroadCastId;
		private List<int> m_PassiveSkillList = new List<int>();
		private long m_GetExp;
		private int m_Quality;
		private int m_DropBoxId;
		private int m_SkillOpenId;
		private bool mIsInit = false;
		/// <summary>
		/// Raw row text, kept only in delay mode between Load and the first Init; empty otherwise.
		/// </summary>
		private string dataRow = string.Empty;
		/// <summary>
		/// Id is the one property whose getter skips Init, because both Load paths set it directly.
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
		/// <summary>
		/// Every getter below follows the same pattern: the first read on a delay-loaded row parses
		/// the whole row, and later reads return the cached field. Setting a property before any
		/// read does not set mIsInit, so the later first read still runs Init and replaces the
		/// value from the row; for a list, the row's entries are appended to the list that was
		/// assigned.
		/// </summary>
		public string Name
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		public int MaxLv
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MaxLv;
			}
			set
			{
				m_MaxLv = value;
			}
		}
		public string NameSprite
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_NameSprite;
			}
			set
			{
				m_NameSprite = value;
			}
		}
		public string Title
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Title;
			}
			set
			{
				m_Title = value;
			}
		}
		public string SubTitle
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_SubTitle;
			}
			set
			{
				m_SubTitle = value;
			}
		}
		public int DescId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_DescId;
			}
			set
			{
				m_DescId = value;
			}
		}
		public string Getpath
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Getpath;
			}
			set
			{
				m_Getpath = value;
			}
		}
		public string GetpathName
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GetpathName;
			}
			set
			{
				m_GetpathName = value;
			}
		}
		public int FakeobjID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_FakeobjID;
			}
			set
			{
				m_FakeobjID = value;
			}
		}
		public string Icon
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}
		public int Class
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Class;
			}
			set
			{
				m_Class = value;
			}
		}
		public int Index
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}
		public int MissionID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MissionID;
			}
			set
			{
				m_MissionID = value;
			}
		}
		public int CopySceneID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CopySceneID;
			}
			set
			{
				m_CopySceneID = value;
			}
		}
		public int LevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LevelLimit;
			}
			set
			{
				m_LevelLimit = value;
			}
		}
		public int HuaShenLevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_HuaShenLevelLimit;
			}
			set
			{
				m_HuaShenLevelLimit = value;
			}
		}
		/// <summary>
		/// Parsed with long.Parse, so the column may hold values beyond the int range; GetExp is
		/// read the same way.
		/// </summary>
		public long AttributeLessId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_AttributeLessId;
			}
			set
			{
				m_AttributeLessId = value;
			}
		}
		public int GoldAttackIce
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GoldAttackIce;
			}
			set
			{
				m_GoldAttackIce = value;
			}
		}
		public int GoldAttackFire
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GoldAttackFire;
			}
			set
			{
				m_GoldAttackFire = value;
			}
		}
		public int SceneGroupPointId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_SceneGroupPointId;
			}
			set
			{
				m_SceneGroupPointId = value;
			}
		}
		public float Scale
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Scale;
			}
			set
			{
				m_Scale = value;
			}
		}
		public float RotateY
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_RotateY;
			}
			set
			{
				m_RotateY = value;
			}
		}
		public float OffsetY
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_OffsetY;
			}
			set
			{
				m_OffsetY = value;
			}
		}
		public int SystemBroadCastId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_SystemBroadCastId;
			}
			set
			{
				m_SystemBroadCastId = value;
			}
		}
		/// <summary>
		/// Gets eight entries from one parse, from columns 25 to 32 in order, zero entries included
		/// since nothing is filtered.
		/// </summary>
		public List<int> PassiveSkillList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_PassiveSkillList;
			}
			set
			{
				m_PassiveSkillList = value;
			}
		}
		public long GetExp
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GetExp;
			}
			set
			{
				m_GetExp = value;
			}
		}
		public int Quality
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}
		public int DropBoxId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_DropBoxId;
			}
			set
			{
				m_DropBoxId = value;
			}
		}
		public int SkillOpenId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_SkillOpenId;
			}
			set
			{
				m_SkillOpenId = value;
			}
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// For a row starting "1001\t..." the first tab is at index 4, so Substring(0, 4)
				// gives "1001"; the other 36 columns are not parsed until Init runs.
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			// Split keeps empty cells, so column positions stay fixed. A row with fewer than 37
			// columns throws IndexOutOfRangeException partway through, leaving earlier fields
			// already assigned and mIsInit still false.
			string[] tokens = dataRow.Split('	');
			m_Id = int.Parse(tokens[0]);
			// String columns are stored as the raw token with no trimming or parsing, so an empty
			// cell becomes an empty string rather than null.
			m_Name = tokens[1];
			m_MaxLv = int.Parse(tokens[2]);
			m_NameSprite = tokens[3];
			m_Title = tokens[4];
			m_SubTitle = tokens[5];
			m_DescId = int.Parse(tokens[6]);
			m_Getpath = tokens[7];
			m_GetpathName = tokens[8];
			m_FakeobjID = int.Parse(tokens[9]);
			m_Icon = tokens[10];
			m_Class = int.Parse(tokens[11]);
			m_Index = int.Parse(tokens[12]);
			m_MissionID = int.Parse(tokens[13]);
			m_CopySceneID = int.Parse(tokens[14]);
			m_LevelLimit = int.Parse(tokens[15]);
			m_HuaShenLevelLimit = int.Parse(tokens[16]);
			m_AttributeLessId = long.Parse(tokens[17]);
			m_GoldAttackIce = int.Parse(tokens[18]);
			m_GoldAttackFire = int.Parse(tokens[19]);
			m_SceneGroupPointId = int.Parse(tokens[20]);
			// float.Parse uses the invariant culture, so a decimal point in the table is read the
			// same under a locale that uses a comma.
			m_Scale = float.Parse(tokens[21], CultureInfo.InvariantCulture);
			m_RotateY = float.Parse(tokens[22], CultureInfo.InvariantCulture);
			m_OffsetY = float.Parse(tokens[23], CultureInfo.InvariantCulture);
			m_SystemBroadCastId = int.Parse(tokens[24]);
			m_PassiveSkillList.Add(int.Parse(tokens[25]));
			m_PassiveSkillList.Add(int.Parse(tokens[26]));
			m_PassiveSkillList.Add(int.Parse(tokens[27]));
			m_PassiveSkillList.Add(int.Parse(tokens[28]));
			m_PassiveSkillList.Add(int.Parse(tokens[29]));
			m_PassiveSkillList.Add(int.Parse(tokens[30]));
			m_PassiveSkillList.Add(int.Parse(tokens[31]));
			m_PassiveSkillList.Add(int.Parse(tokens[32]));
			m_GetExp = long.Parse(tokens[33]);
			m_Quality = int.Parse(tokens[34]);
			m_DropBoxId = int.Parse(tokens[35]);
			m_SkillOpenId = int.Parse(tokens[36]);
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		/// <summary>
		/// Invoked from the getters only while mIsInit is false; because it sets mIsInit it runs at
		/// most once per instance, and tokens[0] is ignored since Id is already set.
		/// </summary>
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_Name = tokens[1];
			m_MaxLv = int.Parse(tokens[2]);
			m_NameSprite = tokens[3];
			m_Title = tokens[4];
			m_SubTitle = tokens[5];
			m_DescId = int.Parse(tokens[6]);
			m_Getpath = tokens[7];
			m_GetpathName = tokens[8];
			m_FakeobjID = int.Parse(tokens[9]);
			m_Icon = tokens[10];
			m_Class = int.Parse(tokens[11]);
			m_Index = int.Parse(tokens[12]);
			m_MissionID = int.Parse(tokens[13]);
			m_CopySceneID = int.Parse(tokens[14]);
			m_LevelLimit = int.Parse(tokens[15]);
			m_HuaShenLevelLimit = int.Parse(tokens[16]);
			m_AttributeLessId = long.Parse(tokens[17]);
			m_GoldAttackIce = int.Parse(tokens[18]);
			m_GoldAttackFire = int.Parse(tokens[19]);
			m_SceneGroupPointId = int.Parse(tokens[20]);
			// Like Load, reads the three float columns with the invariant culture, so both paths
			// give the same value for the same text.
			m_Scale = float.Parse(tokens[21], CultureInfo.InvariantCulture);
			m_RotateY = float.Parse(tokens[22], CultureInfo.InvariantCulture);
			m_OffsetY = float.Parse(tokens[23], CultureInfo.InvariantCulture);
			m_SystemBroadCastId = int.Parse(tokens[24]);
			m_PassiveSkillList.Add(int.Parse(tokens[25]));
			m_PassiveSkillList.Add(int.Parse(tokens[26]));
			m_PassiveSkillList.Add(int.Parse(tokens[27]));
			m_PassiveSkillList.Add(int.Parse(tokens[28]));
			m_PassiveSkillList.Add(int.Parse(tokens[29]));
			m_PassiveSkillList.Add(int.Parse(tokens[30]));
			m_PassiveSkillList.Add(int.Parse(tokens[31]));
			m_PassiveSkillList.Add(int.Parse(tokens[32]));
			m_GetExp = long.Parse(tokens[33]);
			m_Quality = int.Parse(tokens[34]);
			m_DropBoxId = int.Parse(tokens[35]);
			m_SkillOpenId = int.Parse(tokens[36]);
			mIsInit = true;
			// Dropping the row text frees it once every field holds its parsed value; Init is not
			// reached again, since mIsInit is now true.
			dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Empty subclass that binds Tab_DestinyBase as the row type of DataInstance; any loading or
	/// lookup behavior comes from that base.
	/// </summary>
	public class Tab_DestinyBaseProvider : DataInstance<Tab_DestinyBase>
	{
	}
}
