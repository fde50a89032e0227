/*
 * Holds one tab-separated row of guild red packet data: id, FirstName and AccumulatedName text,
 * two notice integers, 21 paired AccomplishList and AwardList entries, and a count limit. Load
 * parses all 48 columns at once, unless DataProvider.IsDelayLoad is set. In that case it stores
 * the raw row and reads only the id, and the first getter other than ID calls Init to parse the
 * rest. mIsInit ensures Init runs at most once, and Init empties dataRow afterwards.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_GuildRedPacket : IDataUnit
	{
		/// <summary>
		/// Needs no Init check because both Load paths assign m_ID.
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
		/// Like the other getters, this parses the stored row on first access when Load was
		/// deferred. A value set through the setter before that point is overwritten by Init.
		/// </summary>
		public string FirstName
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FirstName;
			}
			set
			{
				this.m_FirstName = value;
			}
		}

		public string AccumulatedName
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AccumulatedName;
			}
			set
			{
				this.m_AccumulatedName = value;
			}
		}

		public int FirstNotice
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FirstNotice;
			}
			set
			{
				this.m_FirstNotice = value;
			}
		}

		public int AccumulatedNotice
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AccumulatedNotice;
			}
			set
			{
				this.m_AccumulatedNotice = value;
			}
		}

		/// <summary>
		/// Holds 21 entries from the odd columns 5, 7, ..., 45. Entry k pairs with AwardList entry
		/// k; for example, k = 3 reads columns 11 and 12.
		/// </summary>
		public List<int> AccomplishList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AccomplishList;
			}
			set
			{
				this.m_AccomplishList = value;
			}
		}

		/// <summary>
		/// Holds 21 entries from the even columns 6, 8, ..., 46.
		/// </summary>
		public List<int> AwardList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AwardList;
			}
			set
			{
				this.m_AwardList = value;
			}
		}

		/// <summary>
		/// Comes from column 47, the last column read.
		/// </summary>
		public int CountLimit
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_CountLimit;
			}
			set
			{
				this.m_CountLimit = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses only the text before the first tab. A row with no tab makes IndexOf
				// return -1, and Substring throws.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Requires at least 48 columns (0 to 47); anything after column 47 is ignored.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_ID = int.Parse(array[0]);
			this.m_FirstName = array[1];
			this.m_AccumulatedName = array[2];
			this.m_FirstNotice = int.Parse(array[3]);
			this.m_AccumulatedNotice = int.Parse(array[4]);
			// Cells are read in strict column order, alternating between the two lists, so both
			// lists have the same length after each pair. A failing int.Parse midway leaves them
			// partly filled with mIsInit still false.
			this.m_AccomplishList.Add(int.Parse(array[5]));
			this.m_AwardList.Add(int.Parse(array[6]));
			this.m_AccomplishList.Add(int.Parse(array[7]));
			this.m_AwardList.Add(int.Parse(array[8]));
			this.m_AccomplishList.Add(int.Parse(array[9]));
			this.m_AwardList.Add(int.Parse(array[10]));
			this.m_AccomplishList.Add(int.Parse(array[11]));
			this.m_AwardList.Add(int.Parse(array[12]));
			this.m_AccomplishList.Add(int.Parse(array[13]));
			this.m_AwardList.Add(int.Parse(array[14]));
			this.m_AccomplishList.Add(int.Parse(array[15]));
			this.m_AwardList.Add(int.Parse(array[16]));
			this.m_AccomplishList.Add(int.Parse(array[17]));
			this.m_AwardList.Add(int.Parse(array[18]));
			this.m_AccomplishList.Add(int.Parse(array[19]));
			this.m_AwardList.Add(int.Parse(array[20]));
			this.m_AccomplishList.Add(int.Parse(array[21]));
			this.m_AwardList.Add(int.Parse(array[22]));
			this.m_AccomplishList.Add(int.Parse(array[23]));
			this.m_AwardList.Add(int.Parse(array[24]));
			this.m_AccomplishList.Add(int.Parse(array[25]));
			this.m_AwardList.Add(int.Parse(array[26]));
			this.m_AccomplishList.Add(int.Parse(array[27]));
			this.m_AwardList.Add(int.Parse(array[28]));
			this.m_AccomplishList.Add(int.Parse(array[29]));
			this.m_AwardList.Add(int.Parse(array[30]));
			this.m_AccomplishList.Add(int.Parse(array[31]));
			this.m_AwardList.Add(int.Parse(array[32]));
			this.m_AccomplishList.Add(int.Parse(array[33]));
			this.m_AwardList.Add(int.Parse(array[34]));
			this.m_AccomplishList.Add(int.Parse(array[35]));
			this.m_AwardList.Add(int.Parse(array[36]));
			this.m_AccomplishList.Add(int.Parse(array[37]));
			this.m_AwardList.Add(int.Parse(array[38]));
			this.m_AccomplishList.Add(int.Parse(array[39]));
			this.m_AwardList.Add(int.Parse(array[40]));
			this.m_AccomplishList.Add(int.Parse(array[41]));
			this.m_AwardList.Add(int.Parse(array[42]));
			this.m_AccomplishList.Add(int.Parse(array[43]));
			this.m_AwardList.Add(int.Parse(array[44]));
			this.m_AccomplishList.Add(int.Parse(array[45]));
			this.m_AwardList.Add(int.Parse(array[46]));
			// Each int.Parse here and above throws on an empty or non-numeric cell.
			this.m_CountLimit = int.Parse(array[47]);
			// Set only after every column has parsed.
			this.mIsInit = true;
		}

		/// <summary>
		/// Returns m_ID directly without calling Init.
		/// </summary>
		public int GetId()
		{
			return this.m_ID;
		}

		/// <summary>
		/// Mirrors Load from column 1 on, relying on m_ID already being set. The alternating Add
		/// order must match Load's, or the AccomplishList and AwardList pairs would shift.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_FirstName = array[1];
			this.m_AccumulatedName = array[2];
			this.m_FirstNotice = int.Parse(array[3]);
			this.m_AccumulatedNotice = int.Parse(array[4]);
			this.m_AccomplishList.Add(int.Parse(array[5]));
			this.m_AwardList.Add(int.Parse(array[6]));
			this.m_AccomplishList.Add(int.Parse(array[7]));
			this.m_AwardList.Add(int.Parse(array[8]));
			this.m_AccomplishList.Add(int.Parse(array[9]));
			this.m_AwardList.Add(int.Parse(array[10]));
			this.m_AccomplishList.Add(int.Parse(array[11]));
			this.m_AwardList.Add(int.Parse(array[12]));
			this.m_AccomplishList.Add(int.Parse(array[13]));
			this.m_AwardList.Add(int.Parse(array[14]));
			this.m_AccomplishList.Add(int.Parse(array[15]));
			this.m_AwardList.Add(int.Parse(array[16]));
			this.m_AccomplishList.Add(int.Parse(array[17]));
			this.m_AwardList.Add(int.Parse(array[18]));
			this.m_AccomplishList.Add(int.Parse(array[19]));
			this.m_AwardList.Add(int.Parse(array[20]));
			this.m_AccomplishList.Add(int.Parse(array[21]));
			this.m_AwardList.Add(int.Parse(array[22]));
			this.m_AccomplishList.Add(int.Parse(array[23]));
			this.m_AwardList.Add(int.Parse(array[24]));
			this.m_AccomplishList.Add(int.Parse(array[25]));
			this.m_AwardList.Add(int.Parse(array[26]));
			this.m_AccomplishList.Add(int.Parse(array[27]));
			this.m_AwardList.Add(int.Parse(array[28]));
			this.m_AccomplishList.Add(int.Parse(array[29]));
			this.m_AwardList.Add(int.Parse(array[30]));
			this.m_AccomplishList.Add(int.Parse(array[31]));
			this.m_AwardList.Add(int.Parse(array[32]));
			this.m_AccomplishList.Add(int.Parse(array[33]));
			this.m_AwardList.Add(int.Parse(array[34]));
			this.m_AccomplishList.Add(int.Parse(array[35]));
			this.m_AwardList.Add(int.Parse(array[36]));
			this.m_AccomplishList.Add(int.Parse(array[37]));
			this.m_AwardList.Add(int.Parse(array[38]));
			this.m_AccomplishList.Add(int.Parse(array[39]));
			this.m_AwardList.Add(int.Parse(array[40]));
			this.m_AccomplishList.Add(int.Parse(array[41]));
			this.m_AwardList.Add(int.Parse(array[42]));
			this.m_AccomplishList.Add(int.Parse(array[43]));
			this.m_AwardList.Add(int.Parse(array[44]));
			this.m_AccomplishList.Add(int.Parse(array[45]));
			this.m_AwardList.Add(int.Parse(array[46]));
			this.m_CountLimit = int.Parse(array[47]);
			this.mIsInit = true;
			// Frees the raw text. mIsInit is now true, so this empty row is never split again.
			this.dataRow = string.Empty;
		}

		private int m_ID;

		private string m_FirstName;

		private string m_AccumulatedName;

		private int m_FirstNotice;

		private int m_AccumulatedNotice;

		/// <summary>
		/// Appended to, not replaced, by both Load and Init.
		/// </summary>
		private List<int> m_AccomplishList = new List<int>();

		private List<int> m_AwardList = new List<int>();

		private int m_CountLimit;

		private bool mIsInit;

		/// <summary>
		/// Raw row kept by a deferred Load; empty once Init has run or when loading was eager.
		/// </summary>
		private string dataRow = string.Empty;
	}
}
