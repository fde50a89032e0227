/*
 * Represents one tab-separated row with an integer ID in column 0, a text name in column 1, a
 * score, four count limits in columns 3 to 6, then six integer columns up to column 12. When
 * DataProvider.IsDelayLoad is set, Load stores the row and parses only the ID. Each other getter
 * then calls Init on first read to parse the rest once and release the row text.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_SYHCangBaoMission : IDataUnit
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
		/// <summary>
		/// Index i comes from column 3+i, so the four entries are columns 3, 4, 5 and 6.
		/// </summary>
		private List<int> m_CountLimitList = new List<int>();
		public List<int> CountLimitList
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_CountLimitList; 
			}
			set { m_CountLimitList = value; }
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
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses just the text before the first tab as the ID. The ID getter never checks
				// mIsInit, so reading it does not trigger Init.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			// The name is kept as raw text, so an empty column yields an empty string rather than
			// the exception that int.Parse would throw.
			m_ActivityName = s[1];
			m_Score = int.Parse(s[2]);
			m_CountLimitList.Add(int.Parse(s[3]));
			m_CountLimitList.Add(int.Parse(s[4]));
			m_CountLimitList.Add(int.Parse(s[5]));
			m_CountLimitList.Add(int.Parse(s[6]));
			m_DicId = int.Parse(s[7]);
			m_MDId = int.Parse(s[8]);
			m_ShowItemId = int.Parse(s[9]);
			m_ActivityId = int.Parse(s[10]);
			m_FuntionOpenID = int.Parse(s[11]);
			m_UIID = int.Parse(s[12]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				// Columns after column 12 are split but ignored. A row with fewer than 13 columns
				// throws IndexOutOfRangeException here, on the first property read rather than in
				// Load.
				string[] s = dataRow.Split('\t');
				m_ActivityName = s[1];
				m_Score = int.Parse(s[2]);
				m_CountLimitList.Add(int.Parse(s[3]));
				m_CountLimitList.Add(int.Parse(s[4]));
				m_CountLimitList.Add(int.Parse(s[5]));
				m_CountLimitList.Add(int.Parse(s[6]));
				m_DicId = int.Parse(s[7]);
				m_MDId = int.Parse(s[8]);
				m_ShowItemId = int.Parse(s[9]);
				m_ActivityId = int.Parse(s[10]);
				m_FuntionOpenID = int.Parse(s[11]);
				m_UIID = int.Parse(s[12]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
