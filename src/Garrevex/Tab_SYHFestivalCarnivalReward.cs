/*
 * Wraps a fourteen-column tab-separated row: an integer ID, a text activity name in column 1, and
 * twelve integer columns through column 13. Load parses all of it when DataProvider.IsDelayLoad is
 * off. When it is on, Load stores the row and parses only the ID, and each other getter runs Init
 * on first use to parse the rest and drop the stored text. Reading ID or calling GetId never
 * triggers that parse.
 */
using System;
namespace Garrevex
{
	public class Tab_SYHFestivalCarnivalReward : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		private string m_ActivityName;
		public string ActivityName
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ActivityName; 
			}
			// Setters leave mIsInit false. Under delayed loading, a value set before any read is
			// replaced by the parsed column when the first getter runs Init.
			set { m_ActivityName = value; }
		}
		private int m_Score;
		public int Score
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_Score; 
			}
			set { m_Score = value; }
		}
		private int m_CountLimit;
		public int CountLimit
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_CountLimit; 
			}
			set { m_CountLimit = value; }
		}
		private int m_DicId;
		public int DicId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_DicId; 
			}
			set { m_DicId = value; }
		}
		private int m_MDId;
		public int MDId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MDId; 
			}
			set { m_MDId = value; }
		}
		private int m_ShowItemId;
		public int ShowItemId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ShowItemId; 
			}
			set { m_ShowItemId = value; }
		}
		private int m_ActivityId;
		public int ActivityId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_ActivityId; 
			}
			set { m_ActivityId = value; }
		}
		private int m_FuntionOpenID;
		public int FuntionOpenID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_FuntionOpenID; 
			}
			set { m_FuntionOpenID = value; }
		}
		private int m_UIID;
		public int UIID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_UIID; 
			}
			set { m_UIID = value; }
		}
		private int m_AwardId;
		public int AwardId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_AwardId; 
			}
			set { m_AwardId = value; }
		}
		private int m_AwardCount;
		public int AwardCount
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_AwardCount; 
			}
			set { m_AwardCount = value; }
		}
		private int m_WorldLimit;
		public int WorldLimit
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_WorldLimit; 
			}
			set { m_WorldLimit = value; }
		}
		private int m_LogicId;
		public int LogicId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_LogicId; 
			}
			set { m_LogicId = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the segment before the first tab is converted. For a row beginning with 42
				// followed by a tab, m_ID becomes 42 and the other columns stay unparsed.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			// Split returns every column, and indexes beyond 13 are ignored. A row with fewer than
			// 14 columns throws IndexOutOfRangeException.
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_ActivityName = s[1];
			m_Score = int.Parse(s[2]);
			m_CountLimit = int.Parse(s[3]);
			m_DicId = int.Parse(s[4]);
			m_MDId = int.Parse(s[5]);
			m_ShowItemId = int.Parse(s[6]);
			m_ActivityId = int.Parse(s[7]);
			m_FuntionOpenID = int.Parse(s[8]);
			m_UIID = int.Parse(s[9]);
			m_AwardId = int.Parse(s[10]);
			m_AwardCount = int.Parse(s[11]);
			m_WorldLimit = int.Parse(s[12]);
			m_LogicId = int.Parse(s[13]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				// Uses the same column mapping as the eager path in Load, minus column 0, which
				// Load already parsed. Any change to the column layout must be made here and in
				// Load alike.
				string[] s = dataRow.Split('\t');
				m_ActivityName = s[1];
				m_Score = int.Parse(s[2]);
				m_CountLimit = int.Parse(s[3]);
				m_DicId = int.Parse(s[4]);
				m_MDId = int.Parse(s[5]);
				m_ShowItemId = int.Parse(s[6]);
				m_ActivityId = int.Parse(s[7]);
				m_FuntionOpenID = int.Parse(s[8]);
				m_UIID = int.Parse(s[9]);
				m_AwardId = int.Parse(s[10]);
				m_AwardCount = int.Parse(s[11]);
				m_WorldLimit = int.Parse(s[12]);
				m_LogicId = int.Parse(s[13]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
