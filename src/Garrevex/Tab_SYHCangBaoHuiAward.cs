/*
 * Wraps one tab-separated row of eight integer columns, with the ID first, and parses it lazily.
 * Under DataProvider.IsDelayLoad, Load keeps the row and reads only the ID, and the first read of
 * any other property runs Init to parse columns 1 through 7 and discard the row. Otherwise Load
 * parses everything at once.
 */
using System;
namespace Garrevex
{
	public class Tab_SYHCangBaoHuiAward : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		private int m_MinLevel;
		public int MinLevel
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MinLevel; 
			}
			set { m_MinLevel = value; }
		}
		private int m_MaxLevel;
		public int MaxLevel
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_MaxLevel; 
			}
			set { m_MaxLevel = value; }
		}
		private int m_TargetPoint;
		public int TargetPoint
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_TargetPoint; 
			}
			set { m_TargetPoint = value; }
		}
		private int m_AwardIndex;
		public int AwardIndex
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_AwardIndex; 
			}
			set { m_AwardIndex = value; }
		}
		private int m_LayerId;
		public int LayerId
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_LayerId; 
			}
			set { m_LayerId = value; }
		}
		private int m_GetIndex;
		public int GetIndex
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_GetIndex; 
			}
			set { m_GetIndex = value; }
		}
		private int m_BounuID;
		public int BounuID
		{
			get 
			{ 
				if(!mIsInit)
				{
					Init();
				}
				return m_BounuID; 
			}
			set { m_BounuID = value; }
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The row needs at least one tab. With none, IndexOf returns -1 and Substring
				// throws ArgumentOutOfRangeException.
				string[] spString = dataRow.Substring(0, dataRow.IndexOf('\t')).Split('\t');
				m_ID = int.Parse(spString[0]);
				return;
			}
			// int.Parse uses the current culture and throws FormatException on an empty or
			// non-numeric column.
			string[] s = dataRow.Split('\t');
			m_ID = int.Parse(s[0]);
			m_MinLevel = int.Parse(s[1]);
			m_MaxLevel = int.Parse(s[2]);
			m_TargetPoint = int.Parse(s[3]);
			m_AwardIndex = int.Parse(s[4]);
			m_LayerId = int.Parse(s[5]);
			m_GetIndex = int.Parse(s[6]);
			m_BounuID = int.Parse(s[7]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private bool mIsInit;
		private void Init()
		{
				string[] s = dataRow.Split('\t');
				m_MinLevel = int.Parse(s[1]);
				m_MaxLevel = int.Parse(s[2]);
				m_TargetPoint = int.Parse(s[3]);
				m_AwardIndex = int.Parse(s[4]);
				m_LayerId = int.Parse(s[5]);
				m_GetIndex = int.Parse(s[6]);
				m_BounuID = int.Parse(s[7]);
			// From here on getters skip Init, so the emptied dataRow is never split again.
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
