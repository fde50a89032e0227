/*
 * Models a tab-separated row of nine columns: an integer ID, name and description text, two
 * integers named as times, two integer IDs, and two floats named as NPC coordinates. Under
 * DataProvider.IsDelayLoad, Load keeps the row and reads only the ID, and Init parses the rest on
 * the first read of any other property. Otherwise Load parses all nine columns immediately.
 */
using System;
using System.Globalization;
namespace Garrevex
{
	public class Tab_SYHFestivalActivityList : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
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
			set { m_Name = value; }
		}
		private string m_Describe;
		public string Describe
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_Describe; 
			}
			set { m_Describe = value; }
		}
		private int m_OpenTime;
		public int OpenTime
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_OpenTime; 
			}
			set { m_OpenTime = value; }
		}
		private int m_EndTime;
		public int EndTime
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_EndTime; 
			}
			set { m_EndTime = value; }
		}
		private int m_NPCID;
		public int NPCID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_NPCID; 
			}
			set { m_NPCID = value; }
		}
		private int m_SceneID;
		public int SceneID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_SceneID; 
			}
			set { m_SceneID = value; }
		}
		/// <summary>
		/// Parsed with the invariant culture, so the row must use a dot as the decimal separator.
		/// "12.5" gives 12.5 whatever the machine locale, while the integer columns use the current
		/// culture.
		/// </summary>
		private float m_NPCX;
		public float NPCX
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_NPCX; 
			}
			set { m_NPCX = value; }
		}
		private float m_NPCZ;
		public float NPCZ
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_NPCZ; 
			}
			set { m_NPCZ = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only column 0 is read, and the ID property returns it without calling Init.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_Name = s[1];
			m_Describe = s[2];
			// The time columns are stored as plain integers, with no conversion to a date or
			// duration here.
			m_OpenTime = int.Parse(s[3]);
			m_EndTime = int.Parse(s[4]);
			m_NPCID = int.Parse(s[5]);
			m_SceneID = int.Parse(s[6]);
			m_NPCX = float.Parse(s[7], CultureInfo.InvariantCulture);
			m_NPCZ = float.Parse(s[8], CultureInfo.InvariantCulture);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		/// <summary>
		/// Parses columns 1-8 on first access and releases the row text.
		/// </summary>
		private void Init()
		{
				string[] s = dataRow.Split('\t');
				m_Name = s[1];
				m_Describe = s[2];
				m_OpenTime = int.Parse(s[3]);
				m_EndTime = int.Parse(s[4]);
				m_NPCID = int.Parse(s[5]);
				m_SceneID = int.Parse(s[6]);
				m_NPCX = float.Parse(s[7], CultureInfo.InvariantCulture);
				m_NPCZ = float.Parse(s[8], CultureInfo.InvariantCulture);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
