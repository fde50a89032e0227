/*
 * Turns one tab-separated text row into a typed record keyed by the integer in column 0. The
 * record has string and int fields plus paired item id/count lists. Load either parses every
 * column at once or, when DataProvider.IsDelayLoad is true, stores the raw row and parses only the
 * key. In delay mode every getter except Id checks mIsInit and calls Init on first use; Init
 * parses the remaining columns and discards the row. Tab_IapGiftReward2Provider adds no members to
 * DataInstance<Tab_IapGiftReward2>.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_IapGiftReward2 : IDataUnit
	{
		/// <summary>
		/// Returns the static DataInstance&lt;Tab_IapGiftReward2&gt;.Instance property and adds no
		/// logic of its own.
		/// </summary>
		public static DataInstance<Tab_IapGiftReward2> Instance
		{
			get { return DataInstance<Tab_IapGiftReward2>.Instance; }
		}

		private int m_Id;
		private string m_Des2c;
		private int m_RefreshType;
		private int m_related;
		private int m_LimitValue;
		private int m_showModel;
		private int m_infor;
		private string m_showPassiveSkillMain;
		private string m_showPassiveSkillMinor;
		private List<int> m_ItemIdList = new List<int>();
		private List<int> m_ItemCountList = new List<int>();
		private List<int> m_DailyItemIdList = new List<int>();
		private List<int> m_DailyItemCountList = new List<int>();
		private string m_name;
		/// <summary>
		/// Stays false until columns 1 to 25 have been parsed, either by an eager Load or by Init;
		/// setters never change it.
		/// </summary>
		private bool mIsInit;
		public int Id
		{
			// Id never calls Init, because Load sets the key in both modes, so reading it leaves a
			// delayed row unparsed.
			get { return m_Id; }
			set { this.m_Id = value; }
		}
		public string Des2c
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Des2c;
			}
			// Setters write the field without setting mIsInit. In delay mode, a value set before
			// any getter has run is overwritten when the first getter calls Init.
			set { this.m_Des2c = value; }
		}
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
			set { this.m_RefreshType = value; }
		}
		public int related
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_related;
			}
			set { this.m_related = value; }
		}
		public int LimitValue
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LimitValue;
			}
			set { this.m_LimitValue = value; }
		}
		public int showModel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_showModel;
			}
			set { this.m_showModel = value; }
		}
		public int infor
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_infor;
			}
			set { this.m_infor = value; }
		}
		public string showPassiveSkillMain
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_showPassiveSkillMain;
			}
			set { this.m_showPassiveSkillMain = value; }
		}
		public string showPassiveSkillMinor
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_showPassiveSkillMinor;
			}
			set { this.m_showPassiveSkillMinor = value; }
		}
		public List<int> ItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemIdList;
			}
			set { this.m_ItemIdList = value; }
		}
		public List<int> ItemCountList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemCountList;
			}
			set { this.m_ItemCountList = value; }
		}
		public List<int> DailyItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DailyItemIdList;
			}
			set { this.m_DailyItemIdList = value; }
		}
		public List<int> DailyItemCountList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DailyItemCountList;
			}
			set { this.m_DailyItemCountList = value; }
		}
		public string name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_name;
			}
			set { this.m_name = value; }
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The key is the text before the first tab. With no tab, IndexOf returns -1 and
				// Substring throws; a non-numeric key makes int.Parse throw.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			    return;
			}
			// The row needs at least 26 columns (indices 0 to 25), and extra columns are ignored.
			// An empty or non-integer cell in a numeric column throws from int.Parse.
			string[] a = dataRow.Split('\t');
			m_Id = int.Parse(a[0]);
			m_Des2c = a[1];
			m_RefreshType = int.Parse(a[2]);
			m_related = int.Parse(a[3]);
			m_LimitValue = int.Parse(a[4]);
			m_showModel = int.Parse(a[5]);
			m_infor = int.Parse(a[6]);
			m_showPassiveSkillMain = a[7];
			m_showPassiveSkillMinor = a[8];
			// Item pairs come from columns 9/10, 11/12, 13/14, 15/16 and 17/18, so ItemIdList[i]
			// pairs with ItemCountList[i]. For example, "101 2 102 1" in columns 9 to 12 gives
			// ItemIdList [101, 102, ...] and ItemCountList [2, 1, ...].
			m_ItemIdList.Add(int.Parse(a[9]));
			m_ItemCountList.Add(int.Parse(a[10]));
			m_ItemIdList.Add(int.Parse(a[11]));
			m_ItemCountList.Add(int.Parse(a[12]));
			m_ItemIdList.Add(int.Parse(a[13]));
			m_ItemCountList.Add(int.Parse(a[14]));
			m_ItemIdList.Add(int.Parse(a[15]));
			m_ItemCountList.Add(int.Parse(a[16]));
			m_ItemIdList.Add(int.Parse(a[17]));
			m_ItemCountList.Add(int.Parse(a[18]));
			// Daily pairs come from columns 19/20, 21/22 and 23/24, giving three entries in each
			// daily list.
			m_DailyItemIdList.Add(int.Parse(a[19]));
			m_DailyItemCountList.Add(int.Parse(a[20]));
			m_DailyItemIdList.Add(int.Parse(a[21]));
			m_DailyItemCountList.Add(int.Parse(a[22]));
			m_DailyItemIdList.Add(int.Parse(a[23]));
			m_DailyItemCountList.Add(int.Parse(a[24]));
			m_name = a[25];
			mIsInit = true;
		}
		
		public int GetId()
		{
		    return Id;
		}
		
		private string dataRow = string.Empty;
		private void Init()
		{
			// Needs dataRow from a delayed Load. Without it, the empty string splits into one
			// element and a[1] throws. In delay mode, parse errors appear here on first getter use
			// rather than in Load.
			string[] a = dataRow.Split('\t');
			m_Des2c = a[1];
			m_RefreshType = int.Parse(a[2]);
			m_related = int.Parse(a[3]);
			m_LimitValue = int.Parse(a[4]);
			m_showModel = int.Parse(a[5]);
			m_infor = int.Parse(a[6]);
			m_showPassiveSkillMain = a[7];
			m_showPassiveSkillMinor = a[8];
			m_ItemIdList.Add(int.Parse(a[9]));
			m_ItemCountList.Add(int.Parse(a[10]));
			m_ItemIdList.Add(int.Parse(a[11]));
			m_ItemCountList.Add(int.Parse(a[12]));
			m_ItemIdList.Add(int.Parse(a[13]));
			m_ItemCountList.Add(int.Parse(a[14]));
			m_ItemIdList.Add(int.Parse(a[15]));
			m_ItemCountList.Add(int.Parse(a[16]));
			m_ItemIdList.Add(int.Parse(a[17]));
			m_ItemCountList.Add(int.Parse(a[18]));
			m_DailyItemIdList.Add(int.Parse(a[19]));
			m_DailyItemCountList.Add(int.Parse(a[20]));
			m_DailyItemIdList.Add(int.Parse(a[21]));
			m_DailyItemCountList.Add(int.Parse(a[22]));
			m_DailyItemIdList.Add(int.Parse(a[23]));
			m_DailyItemCountList.Add(int.Parse(a[24]));
			m_name = a[25];
			mIsInit = true;
			// Drops the raw row once its values are in fields; mIsInit already keeps Init from
			// running again.
			dataRow = string.Empty;
		}
	} // end class Tab_IapGiftReward2

	public class Tab_IapGiftReward2Provider : DataInstance<Tab_IapGiftReward2>
	{
	} // end class Tab_IapGiftReward2Provider

} // end namespace Garrevex
