/*
 * Holds one 12-column row: an ID, a Name string, three attribute IDs, three attribute values, and
 * four integers for the item and money requirements. Load parses the whole row at once, or under
 * DataProvider.IsDelayLoad keeps the text and parses only the ID. In the delayed case the first
 * read of any other property calls Init, which fills the fields and lists, sets mIsInit and clears
 * the stored row.
 */
namespace Garrevex
{
	public class Tab_MingGeBase : IDataUnit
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
			set { this.m_Name = value; }
		}

		/// <summary>
		/// Filled from the block of columns 2 to 4, so AttrIdList[i] comes from column 2+i and
		/// pairs with AttrValueList[i] from column 5+i.
		/// </summary>
		public System.Collections.Generic.List<int> AttrIdList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_AttrIdList;
			}
			set { this.m_AttrIdList = value; }
		}

		public System.Collections.Generic.List<int> AttrValueList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_AttrValueList;
			}
			set { this.m_AttrValueList = value; }
		}

		/// <summary>
		/// Columns 8 to 11 supply NeedItemId, NeedItemCount, NeedMoneyType and NeedMoneyCount in
		/// that order.
		/// </summary>
		public int NeedItemId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_NeedItemId;
			}
			set { this.m_NeedItemId = value; }
		}

		public int NeedItemCount
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_NeedItemCount;
			}
			set { this.m_NeedItemCount = value; }
		}

		public int NeedMoneyType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_NeedMoneyType;
			}
			set { this.m_NeedMoneyType = value; }
		}

		public int NeedMoneyCount
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_NeedMoneyCount;
			}
			set { this.m_NeedMoneyCount = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; with no tab, IndexOf gives -1 and
				// Substring throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Needs at least 12 columns, or reading column 11 throws IndexOutOfRangeException.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_Name = array[1];
				// The IDs form one block rather than alternating with their values. For example,
				// the second attribute has its ID in column 3 and its value in column 6.
				this.m_AttrIdList.Add(int.Parse(array[2]));
				this.m_AttrIdList.Add(int.Parse(array[3]));
				this.m_AttrIdList.Add(int.Parse(array[4]));
				this.m_AttrValueList.Add(int.Parse(array[5]));
				this.m_AttrValueList.Add(int.Parse(array[6]));
				this.m_AttrValueList.Add(int.Parse(array[7]));
				this.m_NeedItemId = int.Parse(array[8]);
				this.m_NeedItemCount = int.Parse(array[9]);
				this.m_NeedMoneyType = int.Parse(array[10]);
				this.m_NeedMoneyCount = int.Parse(array[11]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Repeats the eager parse of columns 1 to 11 so delayed and eager rows end in the same
		/// state. Column 0 is skipped because Load already parsed it.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_AttrIdList.Add(int.Parse(array[2]));
			this.m_AttrIdList.Add(int.Parse(array[3]));
			this.m_AttrIdList.Add(int.Parse(array[4]));
			this.m_AttrValueList.Add(int.Parse(array[5]));
			this.m_AttrValueList.Add(int.Parse(array[6]));
			this.m_AttrValueList.Add(int.Parse(array[7]));
			this.m_NeedItemId = int.Parse(array[8]);
			this.m_NeedItemCount = int.Parse(array[9]);
			this.m_NeedMoneyType = int.Parse(array[10]);
			this.m_NeedMoneyCount = int.Parse(array[11]);
			this.mIsInit = true;
			// Clearing the stored row leaves the parsed fields as the only copy of the data.
			this.dataRow = string.Empty;
		}

		private System.Collections.Generic.List<int> m_AttrIdList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_AttrValueList = new System.Collections.Generic.List<int>();
		private string dataRow = string.Empty;
		private int m_ID;
		private string m_Name;
		private int m_NeedItemId;
		private int m_NeedItemCount;
		private int m_NeedMoneyType;
		private int m_NeedMoneyCount;
		bool mIsInit;
	}
}
