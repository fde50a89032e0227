/*
 * Holds one tab-separated row of guild present data: id, name, icon path, a job limit, an
 * attribute id, nine item ids and two pairs of RewardMoneyType and RewardMoney values. Load parses
 * everything at once. When DataProvider.IsDelayLoad is set, it instead keeps the raw row and reads
 * only the id, leaving Init to parse the rest when a getter first needs it. Init clears the stored
 * text and sets mIsInit, so the row is parsed once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_GuildPresent : IDataUnit
	{
		/// <summary>
		/// Read without the mIsInit check because both Load paths set m_ID.
		/// </summary>
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				this.m_ID = value;
			}
		}

		/// <summary>
		/// Each getter from here on calls Init on first use after a deferred Load; a value set
		/// earlier through a setter is replaced then.
		/// </summary>
		public string Name
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}

		public string IconPath
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_IconPath;
			}
			set
			{
				this.m_IconPath = value;
			}
		}

		public int JobLimit
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_JobLimit;
			}
			set
			{
				this.m_JobLimit = value;
			}
		}

		public int AttrID
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AttrID;
			}
			set
			{
				this.m_AttrID = value;
			}
		}

		public List<int> ItemIDList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ItemIDList;
			}
			set
			{
				this.m_ItemIDList = value;
			}
		}

		/// <summary>
		/// Entry i pairs with entry i of RewardMoneyList: index 0 comes from columns 14 and 15,
		/// index 1 from columns 16 and 17.
		/// </summary>
		public List<int> RewardMoneyTypeList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_RewardMoneyTypeList;
			}
			set
			{
				this.m_RewardMoneyTypeList = value;
			}
		}

		public List<int> RewardMoneyList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_RewardMoneyList;
			}
			set
			{
				this.m_RewardMoneyList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only column 0 is parsed here. A row without any tab makes IndexOf return -1, and
				// Substring then throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 18 columns (0 to 17). Fewer throw on indexing; more are ignored.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_ID = int.Parse(array[0]);
			this.m_Name = array[1];
			this.m_IconPath = array[2];
			this.m_JobLimit = int.Parse(array[3]);
			this.m_AttrID = int.Parse(array[4]);
			// Nine item ids from columns 5 to 13 in order. Every cell must be an integer, so an
			// empty cell makes int.Parse throw.
			this.m_ItemIDList.Add(int.Parse(array[5]));
			this.m_ItemIDList.Add(int.Parse(array[6]));
			this.m_ItemIDList.Add(int.Parse(array[7]));
			this.m_ItemIDList.Add(int.Parse(array[8]));
			this.m_ItemIDList.Add(int.Parse(array[9]));
			this.m_ItemIDList.Add(int.Parse(array[10]));
			this.m_ItemIDList.Add(int.Parse(array[11]));
			this.m_ItemIDList.Add(int.Parse(array[12]));
			this.m_ItemIDList.Add(int.Parse(array[13]));
			// The two reward lists are filled alternately, so their indexes stay aligned.
			this.m_RewardMoneyTypeList.Add(int.Parse(array[14]));
			this.m_RewardMoneyList.Add(int.Parse(array[15]));
			this.m_RewardMoneyTypeList.Add(int.Parse(array[16]));
			this.m_RewardMoneyList.Add(int.Parse(array[17]));
			// Set last, so a parse failure above leaves the instance marked unparsed.
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.m_ID;
		}

		/// <summary>
		/// Repeats Load's column layout from column 1 onward; both methods must change together.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_IconPath = array[2];
			this.m_JobLimit = int.Parse(array[3]);
			this.m_AttrID = int.Parse(array[4]);
			this.m_ItemIDList.Add(int.Parse(array[5]));
			this.m_ItemIDList.Add(int.Parse(array[6]));
			this.m_ItemIDList.Add(int.Parse(array[7]));
			this.m_ItemIDList.Add(int.Parse(array[8]));
			this.m_ItemIDList.Add(int.Parse(array[9]));
			this.m_ItemIDList.Add(int.Parse(array[10]));
			this.m_ItemIDList.Add(int.Parse(array[11]));
			this.m_ItemIDList.Add(int.Parse(array[12]));
			this.m_ItemIDList.Add(int.Parse(array[13]));
			this.m_RewardMoneyTypeList.Add(int.Parse(array[14]));
			this.m_RewardMoneyList.Add(int.Parse(array[15]));
			this.m_RewardMoneyTypeList.Add(int.Parse(array[16]));
			this.m_RewardMoneyList.Add(int.Parse(array[17]));
			this.mIsInit = true;
			// The raw row is no longer needed once mIsInit is true, so it is released.
			this.dataRow = string.Empty;
		}

		private int m_ID;

		private string m_Name;

		private string m_IconPath;

		private int m_JobLimit;

		private int m_AttrID;

		private List<int> m_ItemIDList = new List<int>();

		private List<int> m_RewardMoneyTypeList = new List<int>();

		private List<int> m_RewardMoneyList = new List<int>();

		private bool mIsInit;

		/// <summary>
		/// Non-empty only between a deferred Load and the first Init.
		/// </summary>
		private string dataRow = string.Empty;
	}
}
