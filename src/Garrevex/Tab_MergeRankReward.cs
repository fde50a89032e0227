/*
 * Holds one 20-column integer row: an ID, seven scalars including the rankMin/rankMax pair, and
 * six item IDs followed by six item counts. Load parses the whole row immediately, or under
 * DataProvider.IsDelayLoad stores the text and parses only the ID. In the delayed case the first
 * read of any other property calls Init, which fills all fields and lists, sets mIsInit and
 * discards the text. ID is never lazy, so reading it alone costs no further parsing.
 */
namespace Garrevex
{
	public class Tab_MergeRankReward : IDataUnit
	{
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
		/// The property keeps the name tpye as written and reads column 1.
		/// </summary>
		public int tpye
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_tpye;
			}
			set { this.m_tpye = value; }
		}

		public int group
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_group;
			}
			set { this.m_group = value; }
		}

		public int acceptType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_acceptType;
			}
			set { this.m_acceptType = value; }
		}

		/// <summary>
		/// Together with rankMax, this holds the two integers from columns 4 and 5.
		/// </summary>
		public int rankMin
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_rankMin;
			}
			set { this.m_rankMin = value; }
		}

		public int rankMax
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_rankMax;
			}
			set { this.m_rankMax = value; }
		}

		public int index
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_index;
			}
			set { this.m_index = value; }
		}

		public int showModelId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_showModelId;
			}
			set { this.m_showModelId = value; }
		}

		/// <summary>
		/// Unlike the interleaved tables, the IDs here sit in one block. ItemIDList[i] comes from
		/// column 8+i and pairs with ItemNumList[i] from column 14+i.
		/// </summary>
		public System.Collections.Generic.List<int> ItemIDList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_ItemIDList;
			}
			set { this.m_ItemIDList = value; }
		}

		public System.Collections.Generic.List<int> ItemNumList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_ItemNumList;
			}
			set { this.m_ItemNumList = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; with no tab in the row, Substring
				// throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Requires at least 20 columns; a shorter row throws IndexOutOfRangeException.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_tpye = int.Parse(array[1]);
				this.m_group = int.Parse(array[2]);
				this.m_acceptType = int.Parse(array[3]);
				this.m_rankMin = int.Parse(array[4]);
				this.m_rankMax = int.Parse(array[5]);
				this.m_index = int.Parse(array[6]);
				this.m_showModelId = int.Parse(array[7]);
				// Columns 8 to 13 are read in order, so for example the third item ID, at index 2,
				// is column 10.
				this.m_ItemIDList.Add(int.Parse(array[8]));
				this.m_ItemIDList.Add(int.Parse(array[9]));
				this.m_ItemIDList.Add(int.Parse(array[10]));
				this.m_ItemIDList.Add(int.Parse(array[11]));
				this.m_ItemIDList.Add(int.Parse(array[12]));
				this.m_ItemIDList.Add(int.Parse(array[13]));
				// Columns 14 to 19 give the counts in the same order, so index 2 here is column 16
				// and matches item ID column 10.
				this.m_ItemNumList.Add(int.Parse(array[14]));
				this.m_ItemNumList.Add(int.Parse(array[15]));
				this.m_ItemNumList.Add(int.Parse(array[16]));
				this.m_ItemNumList.Add(int.Parse(array[17]));
				this.m_ItemNumList.Add(int.Parse(array[18]));
				this.m_ItemNumList.Add(int.Parse(array[19]));
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Repeats the eager parse for columns 1 to 19 so a delayed row ends up identical to an
		/// eagerly loaded one. Column 0 is already in m_ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_tpye = int.Parse(array[1]);
			this.m_group = int.Parse(array[2]);
			this.m_acceptType = int.Parse(array[3]);
			this.m_rankMin = int.Parse(array[4]);
			this.m_rankMax = int.Parse(array[5]);
			this.m_index = int.Parse(array[6]);
			this.m_showModelId = int.Parse(array[7]);
			this.m_ItemIDList.Add(int.Parse(array[8]));
			this.m_ItemIDList.Add(int.Parse(array[9]));
			this.m_ItemIDList.Add(int.Parse(array[10]));
			this.m_ItemIDList.Add(int.Parse(array[11]));
			this.m_ItemIDList.Add(int.Parse(array[12]));
			this.m_ItemIDList.Add(int.Parse(array[13]));
			this.m_ItemNumList.Add(int.Parse(array[14]));
			this.m_ItemNumList.Add(int.Parse(array[15]));
			this.m_ItemNumList.Add(int.Parse(array[16]));
			this.m_ItemNumList.Add(int.Parse(array[17]));
			this.m_ItemNumList.Add(int.Parse(array[18]));
			this.m_ItemNumList.Add(int.Parse(array[19]));
			this.mIsInit = true;
			// Drops the raw row so the parsed data is held only once.
			this.dataRow = string.Empty;
		}

		private System.Collections.Generic.List<int> m_ItemIDList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_ItemNumList = new System.Collections.Generic.List<int>();
		private string dataRow = string.Empty;
		private int m_ID;
		private int m_tpye;
		private int m_group;
		private int m_acceptType;
		private int m_rankMin;
		private int m_rankMax;
		private int m_index;
		private int m_showModelId;
		bool mIsInit;
	}
}
