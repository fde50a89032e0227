/*
 * Holds one row of a tab-separated table as typed fields, and parses the row either at once or on
 * first use. Load reads the global DataProvider.IsDelayLoad flag. When the flag is set, Load
 * parses only the leading ID and keeps the raw row. Otherwise it parses all 33 columns straight
 * away. Every property except ID checks mIsInit and calls Init on its first read; Init parses
 * columns 1 to 32 from the stored row and then drops it. Tab_TeamPlatformProvider at the end names
 * DataInstance for this row type and adds nothing to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
	/// <summary>
	/// Column positions are fixed. A row needs at least 33 tab-separated fields, indexes 0 to 32,
	/// and any further fields are ignored. A row with fewer fields makes the parse throw
	/// IndexOutOfRangeException.
	/// </summary>
	public class Tab_TeamPlatform : IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// ID is the only property that never calls Init, so it can be read right after a delayed
		/// Load without parsing the rest of the row.
		/// </summary>
		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		/// <summary>
		/// Holds the raw row under delayed loading. Init empties it once parsed, so after that the
		/// parsed fields are the only copy of the data.
		/// </summary>
		private string dataRow = string.Empty;
		/// <summary>
		/// Stays false until a full parse has run. Setters never change it, so under delayed
		/// loading a value written through a setter before any getter runs is overwritten when the
		/// first getter calls Init.
		/// </summary>
		private bool mIsInit;
		
		/// <summary>
		/// Holds five start values. Entry i comes from column 7 + 2i and lines up with EndTimeList
		/// entry i from column 8 + 2i; for example, i = 2 reads columns 11 and 12.
		/// </summary>
		public List<int> OpenTimeList { 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_OpenTimeList;
			} 
			set
			{
				m_OpenTimeList = value;
			}
		}
		
		private string m_Name;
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

		private int m_ClassID;
		public int ClassID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ClassID;
			}
			set
			{
				m_ClassID = value;
			}
		}

		private bool m_ContainChild;
		public bool ContainChild
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ContainChild;
			}
			set
			{
				m_ContainChild = value;
			}
		}

		private int m_MinLevelLimit;
		public int MinLevelLimit
		{
			get
			{
				if(!mIsInit)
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

		private int m_MaxLevelLimit;
		public int MaxLevelLimit
		{
			get
			{
				if(!mIsInit)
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

		private int m_OpenType;
		public int OpenType
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_OpenType;
			}
			set
			{
				m_OpenType = value;
			}
		}

		/// <summary>
		/// Holds five end values, paired by index with OpenTimeList under the same alternating
		/// column pattern.
		/// </summary>
		public List<int> EndTimeList { 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_EndTimeList;
			} 
			set
			{
				m_EndTimeList = value;
			}
		}
		
		private int m_DefaultMin;
		public int DefaultMin
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_DefaultMin;
			}
			set
			{
				m_DefaultMin = value;
			}
		}

		private int m_DefaultMax;
		public int DefaultMax
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_DefaultMax;
			}
			set
			{
				m_DefaultMax = value;
			}
		}

		private int m_PlayerLimitID;
		public int PlayerLimitID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_PlayerLimitID;
			}
			set
			{
				m_PlayerLimitID = value;
			}
		}

		private int m_TimeLimitID;
		public int TimeLimitID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_TimeLimitID;
			}
			set
			{
				m_TimeLimitID = value;
			}
		}

		private int m_CopySceneID;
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

		private int m_SceneClassID;
		public int SceneClassID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_SceneClassID;
			}
			set
			{
				m_SceneClassID = value;
			}
		}

		private float m_PosX;
		public float PosX
		{
			get
			{
				if(!mIsInit)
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
		public float PosZ
		{
			get
			{
				if(!mIsInit)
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

		private int m_RolebaseID;
		public int RolebaseID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_RolebaseID;
			}
			set
			{
				m_RolebaseID = value;
			}
		}

		private int m_LowLevelTips;
		public int LowLevelTips
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LowLevelTips;
			}
			set
			{
				m_LowLevelTips = value;
			}
		}

		private bool m_IsShowAddHp;
		public bool IsShowAddHp
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_IsShowAddHp;
			}
			set
			{
				m_IsShowAddHp = value;
			}
		}

		private bool m_IsRobot;
		public bool IsRobot
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_IsRobot;
			}
			set
			{
				m_IsRobot = value;
			}
		}

		private int m_WaitingTime;
		public int WaitingTime
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_WaitingTime;
			}
			set
			{
				m_WaitingTime = value;
			}
		}

		private int m_MinRobotId;
		public int MinRobotId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MinRobotId;
			}
			set
			{
				m_MinRobotId = value;
			}
		}

		private int m_MaxRobotId;
		public int MaxRobotId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MaxRobotId;
			}
			set
			{
				m_MaxRobotId = value;
			}
		}

		private int m_ChangeJobLimit;
		public int ChangeJobLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ChangeJobLimit;
			}
			set
			{
				m_ChangeJobLimit = value;
			}
		}

		/// <summary>
		/// Under delayed loading the ID is cut from the text before the first tab. For a row
		/// starting "12\tName", IndexOf gives 2 and Substring(0, 2) yields "12". A row with no tab
		/// makes IndexOf return -1, and Substring then throws. Format errors in later columns
		/// surface only at the first getter call, not here.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] resArray = dataRow.Split('\t');
			m_ID = Int32.Parse(resArray[0]);
			m_Name = resArray[1];
			m_ClassID = Int32.Parse(resArray[2]);
			// The column counts as true only when it reads TRUE in any letter case. Any other
			// text, including 1 or an empty field, gives false.
			m_ContainChild = resArray[3].ToUpper().Equals("TRUE")?true:false;
			m_MinLevelLimit = Int32.Parse(resArray[4]);
			m_MaxLevelLimit = Int32.Parse(resArray[5]);
			m_OpenType = Int32.Parse(resArray[6]);
			// Open and end columns alternate in the row, so the two lists are filled in turn to
			// keep their indexes aligned.
			m_OpenTimeList.Add(Int32.Parse(resArray[7]));
			m_EndTimeList.Add(Int32.Parse(resArray[8]));
			m_OpenTimeList.Add(Int32.Parse(resArray[9]));
			m_EndTimeList.Add(Int32.Parse(resArray[10]));
			m_OpenTimeList.Add(Int32.Parse(resArray[11]));
			m_EndTimeList.Add(Int32.Parse(resArray[12]));
			m_OpenTimeList.Add(Int32.Parse(resArray[13]));
			m_EndTimeList.Add(Int32.Parse(resArray[14]));
			m_OpenTimeList.Add(Int32.Parse(resArray[15]));
			m_EndTimeList.Add(Int32.Parse(resArray[16]));
			m_DefaultMin = Int32.Parse(resArray[17]);
			m_DefaultMax = Int32.Parse(resArray[18]);
			m_PlayerLimitID = Int32.Parse(resArray[19]);
			m_TimeLimitID = Int32.Parse(resArray[20]);
			m_CopySceneID = Int32.Parse(resArray[21]);
			m_SceneClassID = Int32.Parse(resArray[22]);
			// float.Parse uses the invariant culture, so a decimal point is read the same way
			// on every machine, whatever its decimal separator.
			m_PosX = float.Parse(resArray[23], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(resArray[24], CultureInfo.InvariantCulture);
			m_RolebaseID = Int32.Parse(resArray[25]);
			m_LowLevelTips = Int32.Parse(resArray[26]);
			m_IsShowAddHp = resArray[27].ToUpper().Equals("TRUE")?true:false;
			m_IsRobot = resArray[28].ToUpper().Equals("TRUE")?true:false;
			m_WaitingTime = Int32.Parse(resArray[29]);
			m_MinRobotId = Int32.Parse(resArray[30]);
			m_MaxRobotId = Int32.Parse(resArray[31]);
			m_ChangeJobLimit = Int32.Parse(resArray[32]);
			// Marks the row as parsed so getters skip Init. dataRow stays empty on this path
			// because the row was never stored.
			mIsInit = true;
		}

		/// <summary>
		/// Field initializers run before any constructor body, so these lists exist before Load or
		/// Init adds to them, even though they are declared after Load.
		/// </summary>
		private List<int> m_OpenTimeList = new List<int>();

		private List<int> m_EndTimeList = new List<int>();
		/// <summary>
		/// Goes through the ID property, which never triggers Init, so this works on a row that has
		/// not been parsed yet.
		/// </summary>
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Only getters call this, and only while mIsInit is false. Column 0 is skipped because
		/// Load has already parsed the ID. The lists start empty here, and each ends with five
		/// entries.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_Name = resArray[1];
			m_ClassID = Int32.Parse(resArray[2]);
			m_ContainChild = resArray[3].ToUpper().Equals("TRUE")?true:false;
			m_MinLevelLimit = Int32.Parse(resArray[4]);
			m_MaxLevelLimit = Int32.Parse(resArray[5]);
			m_OpenType = Int32.Parse(resArray[6]);
			m_OpenTimeList.Add(Int32.Parse(resArray[7]));
			m_EndTimeList.Add(Int32.Parse(resArray[8]));
			m_OpenTimeList.Add(Int32.Parse(resArray[9]));
			m_EndTimeList.Add(Int32.Parse(resArray[10]));
			m_OpenTimeList.Add(Int32.Parse(resArray[11]));
			m_EndTimeList.Add(Int32.Parse(resArray[12]));
			m_OpenTimeList.Add(Int32.Parse(resArray[13]));
			m_EndTimeList.Add(Int32.Parse(resArray[14]));
			m_OpenTimeList.Add(Int32.Parse(resArray[15]));
			m_EndTimeList.Add(Int32.Parse(resArray[16]));
			m_DefaultMin = Int32.Parse(resArray[17]);
			m_DefaultMax = Int32.Parse(resArray[18]);
			m_PlayerLimitID = Int32.Parse(resArray[19]);
			m_TimeLimitID = Int32.Parse(resArray[20]);
			m_CopySceneID = Int32.Parse(resArray[21]);
			m_SceneClassID = Int32.Parse(resArray[22]);
			m_PosX = float.Parse(resArray[23], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(resArray[24], CultureInfo.InvariantCulture);
			m_RolebaseID = Int32.Parse(resArray[25]);
			m_LowLevelTips = Int32.Parse(resArray[26]);
			m_IsShowAddHp = resArray[27].ToUpper().Equals("TRUE")?true:false;
			m_IsRobot = resArray[28].ToUpper().Equals("TRUE")?true:false;
			m_WaitingTime = Int32.Parse(resArray[29]);
			m_MinRobotId = Int32.Parse(resArray[30]);
			m_MaxRobotId = Int32.Parse(resArray[31]);
			m_ChangeJobLimit = Int32.Parse(resArray[32]);
			mIsInit = true;
			// Emptying the row releases the string. mIsInit, set just above, keeps Init from
			// running again on the now empty text.
			dataRow = string.Empty;
		}
	}
	
	/// <summary>
	/// Declares no members of its own, so all its behaviour comes from DataInstance.
	/// </summary>
	public class Tab_TeamPlatformProvider :  DataInstance<Tab_TeamPlatform>
	{
	}
}
