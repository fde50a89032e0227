/*
 * Turns one tab-separated table row into typed fields for a time-limited bag entry, with five
 * reward ID/count pairs. Load either parses every column at once or, when DataProvider.IsDelayLoad
 * is set, keeps the raw row and parses only the leading ID. In the second case the first read of
 * any other property calls Init, which parses the rest and drops the stored row. The mIsInit flag
 * joins the two paths, so getters stop calling Init once a parse has completed.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TimeLimitBag : IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// ID has no Init check because both branches of Load fill it, so GetId never forces the
		/// full parse.
		/// </summary>
		public int ID
		{
			get { return m_ID; } 
			set { m_ID = value; } 
		}
		
		/// <summary>
		/// RewardIDList[i] and RewardCountList[i] come from the column pair 5+2i and 6+2i, so i = 2
		/// reads columns 9 and 10. Five pairs are read, so each list stays index-aligned with five
		/// entries.
		/// </summary>
		public List<int> RewardIDList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_RewardIDList;
			} 
			set 
			{ 
				m_RewardIDList = value;
			} 
		}

		public List<int> RewardCountList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_RewardCountList;
			} 
			set 
			{ 
				m_RewardCountList = value;
			} 
		}

		private int m_OpenType;
		public int OpenType
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_OpenType;
			}
			set
			{
				m_OpenType = value;
			}
		}

		private int m_OpenServerDay;
		public int OpenServerDay
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_OpenServerDay;
			}
			set
			{
				m_OpenServerDay = value;
			}
		}

		private int m_BagPrice;
		public int BagPrice
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_BagPrice;
			}
			set
			{
				m_BagPrice = value;
			}
		}

		private int m_BagMaxPrice;
		public int BagMaxPrice
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_BagMaxPrice;
			}
			set
			{
				m_BagMaxPrice = value;
			}
		}

		private int m_MailId;
		public int MailId
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_MailId;
			}
			set
			{
				m_MailId = value;
			}
		}

		private string m_TabSprite;
		public string TabSprite
		{
			get
			{ 
				if (!mIsInit) { Init(); }
				return m_TabSprite;
			}
			set
			{
				m_TabSprite = value;
			}
		}

		private string m_DesSprite;
		public string DesSprite
		{
			get
			{ 
				if (!mIsInit) { Init(); }
				return m_DesSprite;
			}
			set
			{
				m_DesSprite = value;
			}
		}

		/// <summary>
		/// These lists start empty and Load and Init only append to them. If a setter has replaced
		/// a list, later parsing appends to the new list.
		/// </summary>
		List<int> m_RewardIDList = new List<int>();
		List<int> m_RewardCountList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		public void Load(string dataRow)
		{
			// On the delayed path the ID is the text before the first tab. A row with no tab makes
			// IndexOf return -1, and Substring then throws.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// This path needs at least 18 columns. Extra columns are ignored, a missing one throws
			// IndexOutOfRangeException, and int.Parse throws on empty or non-numeric text.
			string[] str = dataRow.Split('\t');
			m_ID = int.Parse(str[0]);
			m_OpenType= int.Parse(str[1]);
			m_OpenServerDay = int.Parse(str[2]);
			m_BagPrice = int.Parse(str[3]);
			m_BagMaxPrice = int.Parse(str[4]);
			m_RewardIDList.Add(int.Parse(str[5]));
			m_RewardCountList.Add(int.Parse(str[6]));
			m_RewardIDList.Add(int.Parse(str[7]));
			m_RewardCountList.Add(int.Parse(str[8]));
			m_RewardIDList.Add(int.Parse(str[9]));
			m_RewardCountList.Add(int.Parse(str[10]));
			m_RewardIDList.Add(int.Parse(str[11]));
			m_RewardCountList.Add(int.Parse(str[12]));
			m_RewardIDList.Add(int.Parse(str[13]));
			m_RewardCountList.Add(int.Parse(str[14]));
			m_MailId = int.Parse(str[15]);
			m_TabSprite = str[16];
			m_DesSprite = str[17];
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		/// <summary>
		/// Repeats the eager column mapping except column 0, which the delayed Load already read,
		/// then empties dataRow.
		/// </summary>
		private void Init()
		{
			if (mIsInit) return;
			string[] str = dataRow.Split('\t');
			m_OpenType= int.Parse(str[1]);
			m_OpenServerDay = int.Parse(str[2]);
			m_BagPrice = int.Parse(str[3]);
			m_BagMaxPrice = int.Parse(str[4]);
			m_RewardIDList.Add(int.Parse(str[5]));
			m_RewardCountList.Add(int.Parse(str[6]));
			m_RewardIDList.Add(int.Parse(str[7]));
			m_RewardCountList.Add(int.Parse(str[8]));
			m_RewardIDList.Add(int.Parse(str[9]));
			m_RewardCountList.Add(int.Parse(str[10]));
			m_RewardIDList.Add(int.Parse(str[11]));
			m_RewardCountList.Add(int.Parse(str[12]));
			m_RewardIDList.Add(int.Parse(str[13]));
			m_RewardCountList.Add(int.Parse(str[14]));
			m_MailId = int.Parse(str[15]);
			m_TabSprite = str[16];
			m_DesSprite = str[17];
			mIsInit = true;
			dataRow = string.Empty;
		}
	}

	public class Tab_TimeLimitBagProvider : DataInstance<Tab_TimeLimitBag>
	{
	}
}
