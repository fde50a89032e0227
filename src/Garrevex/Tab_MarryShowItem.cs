/*
 * Holds one tab-separated table row whose columns after the ID are six item-ID/count pairs,
 * exposed as two parallel lists. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw text and parses only the leading ID. In the
 * delayed case, the first read of either list runs Init to parse the remaining columns. mIsInit
 * records that parsing has happened, so later reads return the lists without touching the row
 * again.
 */
namespace Garrevex
{
	public class Tab_MarryShowItem : IDataUnit
	{
		/// <summary>
		/// Backed directly by m_ID, which Load sets in both modes, so reading it never forces the
		/// remaining columns to be parsed.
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

		public System.Collections.Generic.List<int> ItemCountList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_ItemCountList;
			}
			set { this.m_ItemCountList = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text before the first tab as the ID. A row with no tab makes IndexOf
				// return -1, and Substring then throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				// Columns alternate item ID then count, so column 2k+1 feeds ItemIDList and column
				// 2k+2 feeds ItemCountList at index k. For example, a row starting "7\t1001\t2"
				// gives ID 7 with first pair 1001 and 2. A row with fewer than 13 columns throws
				// IndexOutOfRangeException.
				this.m_ID = int.Parse(array[0]);
				this.m_ItemIDList.Add(int.Parse(array[1]));
				this.m_ItemCountList.Add(int.Parse(array[2]));
				this.m_ItemIDList.Add(int.Parse(array[3]));
				this.m_ItemCountList.Add(int.Parse(array[4]));
				this.m_ItemIDList.Add(int.Parse(array[5]));
				this.m_ItemCountList.Add(int.Parse(array[6]));
				this.m_ItemIDList.Add(int.Parse(array[7]));
				this.m_ItemCountList.Add(int.Parse(array[8]));
				this.m_ItemIDList.Add(int.Parse(array[9]));
				this.m_ItemCountList.Add(int.Parse(array[10]));
				this.m_ItemIDList.Add(int.Parse(array[11]));
				this.m_ItemCountList.Add(int.Parse(array[12]));
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Parses columns 1 to 12 of the row kept by a delayed Load, in the same order as the eager
		/// branch, so both modes build identical lists. Column 0 is skipped because Load already
		/// set m_ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_ItemIDList.Add(int.Parse(array[1]));
			this.m_ItemCountList.Add(int.Parse(array[2]));
			this.m_ItemIDList.Add(int.Parse(array[3]));
			this.m_ItemCountList.Add(int.Parse(array[4]));
			this.m_ItemIDList.Add(int.Parse(array[5]));
			this.m_ItemCountList.Add(int.Parse(array[6]));
			this.m_ItemIDList.Add(int.Parse(array[7]));
			this.m_ItemCountList.Add(int.Parse(array[8]));
			this.m_ItemIDList.Add(int.Parse(array[9]));
			this.m_ItemCountList.Add(int.Parse(array[10]));
			this.m_ItemIDList.Add(int.Parse(array[11]));
			this.m_ItemCountList.Add(int.Parse(array[12]));
			this.mIsInit = true;
			// Releases the raw row once its columns live in the lists.
			this.dataRow = string.Empty;
		}

		private System.Collections.Generic.List<int> m_ItemIDList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_ItemCountList = new System.Collections.Generic.List<int>();
		private string dataRow = string.Empty;
		private int m_ID;
		/// <summary>
		/// Stays false until the non-ID columns are parsed, either by the eager Load branch or by
		/// Init.
		/// </summary>
		bool mIsInit;
	}
}
