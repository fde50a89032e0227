/*
 * Holds one 18-column tab-separated row describing a robot placement: type, scene, X/Z position,
 * refresh type and parameters, a boss list kept as text, an AI ID, combat and level ranges, and a
 * server-day value. Load parses the ID immediately and, unless DataProvider.IsDelayLoad defers it,
 * every other column too. In deferred mode, the first getter other than ID runs Init to parse
 * columns 1 to 17 from the kept text. Both parsing paths must list the same columns in the same
 * order, because a row is read one way or the other depending on the flag.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_PvpRobotBase : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///唯一id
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

		private int m_Type;
		/// <summary>
		///机器人类型
		/// </summary>
		public int Type
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Type;
			}
            set
            {
                m_Type = value;
            }
		}

		private int m_SceneID;
		/// <summary>
		///对应场景id
		/// </summary>
		public int SceneID
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_SceneID;
			}
            set
            {
                m_SceneID = value;
            }
		}

		/// <summary>
		/// Read with the invariant culture, so a value such as 12.5 in the table parses the same on
		/// machines whose culture uses a comma as the decimal separator.
		/// </summary>
		private float m_PosX;
		/// <summary>
		///位置x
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
		///位置z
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

		private int m_RefreshType;
		/// <summary>
		///刷新点类型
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

		/// <summary>
		/// Stored as the raw column text with no splitting or parsing, so any content, including an
		/// empty column, is accepted here and left to the caller to interpret.
		/// </summary>
		private string m_BossList;
		/// <summary>
		///阵营boss
		/// </summary>
		public string BossList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_BossList;
			}
            set
            {
                m_BossList = value;
            }
		}

		/// <summary>
		/// Always holds five entries after parsing, taken in order from columns 7 to 11, so index 0
		/// is column 7 and index 4 is column 11.
		/// </summary>
		private List<int> m_RefreshParamList = new List<int>();
		/// <summary>
		///刷新参数
		/// </summary>
		public List<int> RefreshParamList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_RefreshParamList;
			}
            set
            {
                m_RefreshParamList = value;
            }
		}

		private int m_PvpRobotAiID;
		/// <summary>
		///机器人ai行为
		/// </summary>
		public int PvpRobotAiID
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PvpRobotAiID;
			}
            set
            {
                m_PvpRobotAiID = value;
            }
		}

		/// <summary>
		/// Parsed as long, so combat values above int.MaxValue (2147483647) are accepted. The
		/// minimum and maximum are read independently, and the code never checks that the minimum
		/// is not larger.
		/// </summary>
		private long m_MinRobotCombat;
		/// <summary>
		///机器人战力范围最小值
		/// </summary>
		public long MinRobotCombat
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MinRobotCombat;
			}
            set
            {
                m_MinRobotCombat = value;
            }
		}

		private long m_MaxRobotCombat;
		/// <summary>
		///机器人战力范围最大值
		/// </summary>
		public long MaxRobotCombat
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MaxRobotCombat;
			}
            set
            {
                m_MaxRobotCombat = value;
            }
		}

		/// <summary>
		/// Read from column 15, with the maximum from column 16. As with the combat range, nothing
		/// here enforces ordering between the two.
		/// </summary>
		private int m_MinRobotLevel;
		/// <summary>
		///机器人等级范围最小值
		/// </summary>
		public int MinRobotLevel
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MinRobotLevel;
			}
            set
            {
                m_MinRobotLevel = value;
            }
		}

		private int m_MaxRobotLevel;
		/// <summary>
		///机器人等级范围最大值
		/// </summary>
		public int MaxRobotLevel
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MaxRobotLevel;
			}
            set
            {
                m_MaxRobotLevel = value;
            }
		}

		private int m_OpenServerDay;
		/// <summary>
		///开服天数
		/// </summary>
		public int OpenServerDay
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_OpenServerDay;
			}
            set
            {
                m_OpenServerDay = value;
            }
		}

		private bool mIsInit;
		/// <summary>
		/// Raw row kept only in deferred mode. Init clears it after parsing, so the text is not
		/// held once the fields are filled.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// 解析一行数据，添加一行数据，没有调用初始化
		/// </summary>
		/// <param name="dataRow"></param>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // A missing column throws IndexOutOfRangeException and non-numeric text in a numeric
            // column throws FormatException, so a malformed row stops Load before mIsInit is set.
            string[] cols = dataRow.Split('\t');

            this.m_ID = int.Parse(cols[0]);
			this.m_Type = int.Parse(cols[1]);
			this.m_SceneID = int.Parse(cols[2]);
			this.m_PosX = float.Parse(cols[3], CultureInfo.InvariantCulture);
			this.m_PosZ = float.Parse(cols[4], CultureInfo.InvariantCulture);
			this.m_RefreshType = int.Parse(cols[5]);
			this.m_BossList = cols[6];
			this.m_RefreshParamList.Add(int.Parse(cols[7]));
			this.m_RefreshParamList.Add(int.Parse(cols[8]));
			this.m_RefreshParamList.Add(int.Parse(cols[9]));
			this.m_RefreshParamList.Add(int.Parse(cols[10]));
			this.m_RefreshParamList.Add(int.Parse(cols[11]));
			this.m_PvpRobotAiID = int.Parse(cols[12]);
			this.m_MinRobotCombat = long.Parse(cols[13]);
			this.m_MaxRobotCombat = long.Parse(cols[14]);
			this.m_MinRobotLevel = int.Parse(cols[15]);
			this.m_MaxRobotLevel = int.Parse(cols[16]);
			this.m_OpenServerDay = int.Parse(cols[17]);
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return ID;
		}

		/// <summary>
		/// Runs at most once per row, guarded by the mIsInit checks in the getters. Column 0 is
		/// skipped because Load already parsed the ID.
		/// </summary>
		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_Type = int.Parse(cols[1]);
			this.m_SceneID = int.Parse(cols[2]);
			this.m_PosX = float.Parse(cols[3], CultureInfo.InvariantCulture);
			this.m_PosZ = float.Parse(cols[4], CultureInfo.InvariantCulture);
			this.m_RefreshType = int.Parse(cols[5]);
			this.m_BossList = cols[6];
			this.m_RefreshParamList.Add(int.Parse(cols[7]));
			this.m_RefreshParamList.Add(int.Parse(cols[8]));
			this.m_RefreshParamList.Add(int.Parse(cols[9]));
			this.m_RefreshParamList.Add(int.Parse(cols[10]));
			this.m_RefreshParamList.Add(int.Parse(cols[11]));
			this.m_PvpRobotAiID = int.Parse(cols[12]);
			this.m_MinRobotCombat = long.Parse(cols[13]);
			this.m_MaxRobotCombat = long.Parse(cols[14]);
			this.m_MinRobotLevel = int.Parse(cols[15]);
			this.m_MaxRobotLevel = int.Parse(cols[16]);
			this.m_OpenServerDay = int.Parse(cols[17]);
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
