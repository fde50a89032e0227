/*
 * Turns one tab-separated row of at least 23 columns into typed fields for a single title entry.
 * Numbers go through int.Parse, two flags come from a text comparison, several strings are kept as
 * they are, and four attribute ID/value pairs fill two lists. Load parses everything at once or,
 * when DataProvider.IsDelayLoad is set, saves the row and extracts only the leading ID. In that
 * case the first read of any other property calls Init, which parses the remaining columns and
 * releases the saved text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TitleBase : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; } 
			set { m_ID = value; } 
		}
		
		private int m_Type;
		public int Type
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		private string m_Name;
		public string Name
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// True only when column 3, upper-cased, equals TRUE. So true, True and TRUE all count,
		/// while 1, yes or an empty column give false.
		/// </summary>
		private bool m_IsShowAfterGetting;
		public bool IsShowAfterGetting
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_IsShowAfterGetting;
			}
			set
			{
				m_IsShowAfterGetting = value;
			}
		}

		/// <summary>
		/// Column 4 follows the same case-insensitive TRUE test as IsShowAfterGetting.
		/// </summary>
		private bool m_IsVip;
		public bool IsVip
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_IsVip;
			}
			set
			{
				m_IsVip = value;
			}
		}

		private int m_AtlasId;
		public int AtlasId
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_AtlasId;
			}
			set
			{
				m_AtlasId = value;
			}
		}

		private string m_EffectName;
		public string EffectName
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_EffectName;
			}
			set
			{
				m_EffectName = value;
			}
		}

		private string m_Icon;
		public string Icon
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}

		private int m_Link;
		public int Link
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Link;
			}
			set
			{
				m_Link = value;
			}
		}

		/// <summary>
		/// Holds the raw text of column 9; nothing here parses it as a date or time.
		/// </summary>
		private string m_DeadLine;
		public string DeadLine
		{
			get
			{ 
				if (!mIsInit) { Init(); }
				return m_DeadLine;
			}
			set
			{
				m_DeadLine = value;
			}
		}

		private int m_DurationTime;
		public int DurationTime
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_DurationTime;
			}
			set
			{
				m_DurationTime = value;
			}
		}

		private int m_DescribeStrID;
		public int DescribeStrID
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_DescribeStrID;
			}
			set
			{
				m_DescribeStrID = value;
			}
		}

		private int m_GetWayStrID;
		public int GetWayStrID
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_GetWayStrID;
			}
			set
			{
				m_GetWayStrID = value;
			}
		}

		private int m_Quality;
		public int Quality
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}

		private int m_TitleClassID;
		public int TitleClassID
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_TitleClassID;
			}
			set
			{
				m_TitleClassID = value;
			}
		}

		/// <summary>
		/// OwnAttrIDList[i] and OwnAttrValueList[i] come from columns 15+2i and 16+2i. Entry 3
		/// reads columns 21 and 22, the last ones used.
		/// </summary>
		public List<int> OwnAttrIDList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_OwnAttrIDList;
			} 
			set 
			{ 
				m_OwnAttrIDList = value;
			} 
		}

		public List<int> OwnAttrValueList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_OwnAttrValueList;
			} 
			set 
			{ 
				m_OwnAttrValueList = value;
			} 
		}

		List<int> m_OwnAttrIDList = new List<int>();
		List<int> m_OwnAttrValueList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		/// <summary>
		/// Under delayed loading only the text before the first tab is parsed, so every other field
		/// stays at its default until a getter triggers Init.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Columns are read by fixed position. A row with fewer than 23 columns throws
			// IndexOutOfRangeException, and an empty numeric column makes int.Parse throw
			// FormatException.
			string[] str = dataRow.Split('\t');
			m_ID = int.Parse(str[0]);
			m_Type= int.Parse(str[1]);
			m_Name = str[2];
			m_IsShowAfterGetting = str[3].ToUpper().Equals("TRUE");
			m_IsVip = str[4].ToUpper().Equals("TRUE");
			m_AtlasId = int.Parse(str[5]);
			m_EffectName = str[6];
			m_Icon = str[7];
			m_Link = int.Parse(str[8]);
			m_DeadLine = str[9];
			m_DurationTime = int.Parse(str[10]);
			m_DescribeStrID = int.Parse(str[11]);
			m_GetWayStrID = int.Parse(str[12]);
			m_Quality = int.Parse(str[13]);
			m_TitleClassID = int.Parse(str[14]);
			m_OwnAttrIDList.Add(int.Parse(str[15]));
			m_OwnAttrValueList.Add(int.Parse(str[16]));
			m_OwnAttrIDList.Add(int.Parse(str[17]));
			m_OwnAttrValueList.Add(int.Parse(str[18]));
			m_OwnAttrIDList.Add(int.Parse(str[19]));
			m_OwnAttrValueList.Add(int.Parse(str[20]));
			m_OwnAttrIDList.Add(int.Parse(str[21]));
			m_OwnAttrValueList.Add(int.Parse(str[22]));
			mIsInit = true;
		}
		/// <summary>
		/// Returns ID without calling Init, so it stays cheap on the delayed path.
		/// </summary>
		public int GetId()
		{
			return ID;
		}
		/// <summary>
		/// Mirrors the eager branch of Load for columns 1 to 22. Any change to the column order has
		/// to be made in both places, or the delayed and eager paths will produce different fields.
		/// </summary>
		private void Init()
		{
			if (mIsInit) return;
			string[] str = dataRow.Split('\t');
			m_Type= int.Parse(str[1]);
			m_Name = str[2];
			m_IsShowAfterGetting = str[3].ToUpper().Equals("TRUE");
			m_IsVip = str[4].ToUpper().Equals("TRUE");
			m_AtlasId = int.Parse(str[5]);
			m_EffectName = str[6];
			m_Icon = str[7];
			m_Link = int.Parse(str[8]);
			m_DeadLine = str[9];
			m_DurationTime = int.Parse(str[10]);
			m_DescribeStrID = int.Parse(str[11]);
			m_GetWayStrID = int.Parse(str[12]);
			m_Quality = int.Parse(str[13]);
			m_TitleClassID = int.Parse(str[14]);
			m_OwnAttrIDList.Add(int.Parse(str[15]));
			m_OwnAttrValueList.Add(int.Parse(str[16]));
			m_OwnAttrIDList.Add(int.Parse(str[17]));
			m_OwnAttrValueList.Add(int.Parse(str[18]));
			m_OwnAttrIDList.Add(int.Parse(str[19]));
			m_OwnAttrValueList.Add(int.Parse(str[20]));
			m_OwnAttrIDList.Add(int.Parse(str[21]));
			m_OwnAttrValueList.Add(int.Parse(str[22]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}

	public class Tab_TitleBaseProvider : DataInstance<Tab_TitleBase>
	{
	}
}
