/*
 * Holds one 20-column row: an Id, four integer scalars, a four-entry ItemByJobList, five reward
 * item ID/count pairs, and a trailing BigFake string. Load parses everything at once, or under
 * DataProvider.IsDelayLoad keeps the row and parses only the Id. In the delayed case the first
 * read of any other property runs Init to parse the rest. The identifier property is spelled Id
 * here, and GetId returns it.
 */
namespace Garrevex
{
	public class Tab_MergeRecharge : IDataUnit
	{
		/// <summary>
		/// Read straight from m_Id, which both load modes set, so it never triggers Init.
		/// </summary>
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				this.m_Id = value;
			}
		}

		public int Index
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Index;
			}
			set { this.m_Index = value; }
		}

		/// <summary>
		/// Holds the integer from column 2, paired with WorldLvMax from column 3.
		/// </summary>
		public int WorldLvMin
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_WorldLvMin;
			}
			set { this.m_WorldLvMin = value; }
		}

		public int WorldLvMax
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_WorldLvMax;
			}
			set { this.m_WorldLvMax = value; }
		}

		public int Glod
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Glod;
			}
			set { this.m_Glod = value; }
		}

		/// <summary>
		/// Always gets exactly four entries, one per column from 5 to 8, in that order.
		/// </summary>
		public System.Collections.Generic.List<int> ItemByJobList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_ItemByJobList;
			}
			set { this.m_ItemByJobList = value; }
		}

		/// <summary>
		/// RewardItemIdList[i] comes from column 9+2i and pairs with RewardItemNumList[i] from
		/// column 10+2i. For example, index 4 reads columns 17 and 18.
		/// </summary>
		public System.Collections.Generic.List<int> RewardItemIdList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_RewardItemIdList;
			}
			set { this.m_RewardItemIdList = value; }
		}

		public System.Collections.Generic.List<int> RewardItemNumList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_RewardItemNumList;
			}
			set { this.m_RewardItemNumList = value; }
		}

		public string BigFake
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_BigFake;
			}
			set { this.m_BigFake = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The Id is the text before the first tab; a row with no tab makes Substring
				// throw.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Needs at least 20 columns, because the last one read is column 19.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_Id = int.Parse(array[0]);
				this.m_Index = int.Parse(array[1]);
				this.m_WorldLvMin = int.Parse(array[2]);
				this.m_WorldLvMax = int.Parse(array[3]);
				this.m_Glod = int.Parse(array[4]);
				this.m_ItemByJobList.Add(int.Parse(array[5]));
				this.m_ItemByJobList.Add(int.Parse(array[6]));
				this.m_ItemByJobList.Add(int.Parse(array[7]));
				this.m_ItemByJobList.Add(int.Parse(array[8]));
				// Reward columns alternate item ID then count from column 9 through column 18.
				this.m_RewardItemIdList.Add(int.Parse(array[9]));
				this.m_RewardItemNumList.Add(int.Parse(array[10]));
				this.m_RewardItemIdList.Add(int.Parse(array[11]));
				this.m_RewardItemNumList.Add(int.Parse(array[12]));
				this.m_RewardItemIdList.Add(int.Parse(array[13]));
				this.m_RewardItemNumList.Add(int.Parse(array[14]));
				this.m_RewardItemIdList.Add(int.Parse(array[15]));
				this.m_RewardItemNumList.Add(int.Parse(array[16]));
				this.m_RewardItemIdList.Add(int.Parse(array[17]));
				this.m_RewardItemNumList.Add(int.Parse(array[18]));
				// Column 19 is kept as raw text with no parsing.
				this.m_BigFake = array[19];
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Parses columns 1 to 19 in the eager branch's order so both modes yield the same lists.
		/// Column 0 is skipped because Load already set m_Id.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Index = int.Parse(array[1]);
			this.m_WorldLvMin = int.Parse(array[2]);
			this.m_WorldLvMax = int.Parse(array[3]);
			this.m_Glod = int.Parse(array[4]);
			this.m_ItemByJobList.Add(int.Parse(array[5]));
			this.m_ItemByJobList.Add(int.Parse(array[6]));
			this.m_ItemByJobList.Add(int.Parse(array[7]));
			this.m_ItemByJobList.Add(int.Parse(array[8]));
			this.m_RewardItemIdList.Add(int.Parse(array[9]));
			this.m_RewardItemNumList.Add(int.Parse(array[10]));
			this.m_RewardItemIdList.Add(int.Parse(array[11]));
			this.m_RewardItemNumList.Add(int.Parse(array[12]));
			this.m_RewardItemIdList.Add(int.Parse(array[13]));
			this.m_RewardItemNumList.Add(int.Parse(array[14]));
			this.m_RewardItemIdList.Add(int.Parse(array[15]));
			this.m_RewardItemNumList.Add(int.Parse(array[16]));
			this.m_RewardItemIdList.Add(int.Parse(array[17]));
			this.m_RewardItemNumList.Add(int.Parse(array[18]));
			this.m_BigFake = array[19];
			this.mIsInit = true;
			// The raw row is cleared after its columns are copied into fields.
			this.dataRow = string.Empty;
		}

		private System.Collections.Generic.List<int> m_ItemByJobList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_RewardItemIdList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_RewardItemNumList = new System.Collections.Generic.List<int>();
		private string dataRow = string.Empty;
		private int m_Id;
		private int m_Index;
		private int m_WorldLvMin;
		private int m_WorldLvMax;
		private int m_Glod;
		private string m_BigFake;
		bool mIsInit;
	}
}
