/*
 * Holds one row of a wide tab-separated table with 42 columns. Columns 0 to 10 hold ID, Position,
 * Link, Type, Name, Icon, Quality, Group, Difficult, Score and GateCostNum. Columns 11 to 40 hold
 * three blocks of five reward pairs, each block split into an id list and a count list, and column
 * 41 holds MarkIndex. Load parses the whole row at once, or under DataProvider.IsDelayLoad parses
 * only the ID and stores the text. The first read of any other property then runs Init, which
 * fills the same fields from the stored row and frees it.
 */
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_StarCraftMap : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			set
			{
				m_ID = value;
			}
			get
			{
				return m_ID;
			}
		}

		/// <summary>
		/// Position, Link, Name and Icon are stored as raw cell text with no parsing or trimming;
		/// an empty cell gives an empty string.
		/// </summary>
		private string m_Position;
		public string Position
		{
			set
			{
				m_Position = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Position;
			}
		}

		private string m_Link;
		public string Link
		{
			set
			{
				m_Link = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Link;
			}
		}

		private int m_Type;
		public int Type
		{
			set
			{
				m_Type = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Type;
			}
		}

		private string m_Name;
		public string Name
		{
			set
			{
				m_Name = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
		}

		private string m_Icon;
		public string Icon
		{
			set
			{
				m_Icon = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Icon;
			}
		}

		private int m_Quality;
		public int Quality
		{
			set
			{
				m_Quality = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Quality;
			}
		}

		private int m_Group;
		public int Group
		{
			set
			{
				m_Group = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Group;
			}
		}

		private int m_Difficult;
		public int Difficult
		{
			set
			{
				m_Difficult = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Difficult;
			}
		}

		private int m_Score;
		public int Score
		{
			set
			{
				m_Score = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Score;
			}
		}

		private int m_GateCostNum;
		public int GateCostNum
		{
			set
			{
				m_GateCostNum = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_GateCostNum;
			}
		}

		/// <summary>
		/// OccupyRewardList[i] pairs with RewardCountList[i]; both hold five entries after parsing.
		/// </summary>
		private List<int> m_OccupyRewardList = new List<int>();
		public List<int> OccupyRewardList
		{
			set
			{
				m_OccupyRewardList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OccupyRewardList;
			}
		}

		private List<int> m_RewardCountList = new List<int>();
		public List<int> RewardCountList
		{
			set
			{
				m_RewardCountList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardCountList;
			}
		}

		/// <summary>
		/// Second block of five pairs, matched by index with SecondRewardCountList.
		/// </summary>
		private List<int> m_SecondOccupyRewardList = new List<int>();
		public List<int> SecondOccupyRewardList
		{
			set
			{
				m_SecondOccupyRewardList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondOccupyRewardList;
			}
		}

		private List<int> m_SecondRewardCountList = new List<int>();
		public List<int> SecondRewardCountList
		{
			set
			{
				m_SecondRewardCountList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondRewardCountList;
			}
		}

		/// <summary>
		/// Third block of five pairs, matched by index with OtherRewardCountList.
		/// </summary>
		private List<int> m_OtherOccupyRewardList = new List<int>();
		public List<int> OtherOccupyRewardList
		{
			set
			{
				m_OtherOccupyRewardList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OtherOccupyRewardList;
			}
		}

		private List<int> m_OtherRewardCountList = new List<int>();
		public List<int> OtherRewardCountList
		{
			set
			{
				m_OtherRewardCountList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OtherRewardCountList;
			}
		}

		/// <summary>
		/// Taken from column 41, the last one parsed, so a row needs at least 42 columns.
		/// </summary>
		private int m_MarkIndex;
		public int MarkIndex
		{
			set
			{
				m_MarkIndex = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MarkIndex;
			}
		}

		/// <summary>
		/// Set by eager Load or by Init; after that every getter returns stored fields without
		/// reparsing.
		/// </summary>
		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab becomes the ID here; a row with no tab makes
				// Substring throw, and a non-numeric id makes int.Parse throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Split without options keeps empty cells, so an empty column still occupies its index
			// and later columns do not shift.
			string[] data = dataRow.Split('\t');
			m_ID = int.Parse(data[0]);
			m_Position = data[1];
			m_Link = data[2];
			m_Type = int.Parse(data[3]);
			m_Name = data[4];
			m_Icon = data[5];
			m_Quality = int.Parse(data[6]);
			m_Group = int.Parse(data[7]);
			m_Difficult = int.Parse(data[8]);
			m_Score = int.Parse(data[9]);
			m_GateCostNum = int.Parse(data[10]);
			// Block one: pair i reads columns 11+2i and 12+2i, so pair 4 takes columns 19 and 20.
			m_OccupyRewardList.Add(int.Parse(data[11]));
			m_RewardCountList.Add(int.Parse(data[12]));
			m_OccupyRewardList.Add(int.Parse(data[13]));
			m_RewardCountList.Add(int.Parse(data[14]));
			m_OccupyRewardList.Add(int.Parse(data[15]));
			m_RewardCountList.Add(int.Parse(data[16]));
			m_OccupyRewardList.Add(int.Parse(data[17]));
			m_RewardCountList.Add(int.Parse(data[18]));
			m_OccupyRewardList.Add(int.Parse(data[19]));
			m_RewardCountList.Add(int.Parse(data[20]));
			// Block two: pair i reads columns 21+2i and 22+2i, and pair 0 starts right after block
			// one at column 21.
			m_SecondOccupyRewardList.Add(int.Parse(data[21]));
			m_SecondRewardCountList.Add(int.Parse(data[22]));
			m_SecondOccupyRewardList.Add(int.Parse(data[23]));
			m_SecondRewardCountList.Add(int.Parse(data[24]));
			m_SecondOccupyRewardList.Add(int.Parse(data[25]));
			m_SecondRewardCountList.Add(int.Parse(data[26]));
			m_SecondOccupyRewardList.Add(int.Parse(data[27]));
			m_SecondRewardCountList.Add(int.Parse(data[28]));
			m_SecondOccupyRewardList.Add(int.Parse(data[29]));
			m_SecondRewardCountList.Add(int.Parse(data[30]));
			// Block three: pair i reads columns 31+2i and 32+2i, ending at column 40 for pair 4.
			m_OtherOccupyRewardList.Add(int.Parse(data[31]));
			m_OtherRewardCountList.Add(int.Parse(data[32]));
			m_OtherOccupyRewardList.Add(int.Parse(data[33]));
			m_OtherRewardCountList.Add(int.Parse(data[34]));
			m_OtherOccupyRewardList.Add(int.Parse(data[35]));
			m_OtherRewardCountList.Add(int.Parse(data[36]));
			m_OtherOccupyRewardList.Add(int.Parse(data[37]));
			m_OtherRewardCountList.Add(int.Parse(data[38]));
			m_OtherOccupyRewardList.Add(int.Parse(data[39]));
			m_OtherRewardCountList.Add(int.Parse(data[40]));
			// Columns beyond 41 are ignored.
			m_MarkIndex = int.Parse(data[41]);
			mIsInit = true;
		}
		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Mirrors the eager branch of Load for every column except the ID, which Load already
		/// parsed; keep both column lists in step when the table layout changes.
		/// </summary>
		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_Position = data[1];
			m_Link = data[2];
			m_Type = int.Parse(data[3]);
			m_Name = data[4];
			m_Icon = data[5];
			m_Quality = int.Parse(data[6]);
			m_Group = int.Parse(data[7]);
			m_Difficult = int.Parse(data[8]);
			m_Score = int.Parse(data[9]);
			m_GateCostNum = int.Parse(data[10]);
			// Lists are appended to, so they reach five entries each only because Init runs once
			// per instance.
			m_OccupyRewardList.Add(int.Parse(data[11]));
			m_RewardCountList.Add(int.Parse(data[12]));
			m_OccupyRewardList.Add(int.Parse(data[13]));
			m_RewardCountList.Add(int.Parse(data[14]));
			m_OccupyRewardList.Add(int.Parse(data[15]));
			m_RewardCountList.Add(int.Parse(data[16]));
			m_OccupyRewardList.Add(int.Parse(data[17]));
			m_RewardCountList.Add(int.Parse(data[18]));
			m_OccupyRewardList.Add(int.Parse(data[19]));
			m_RewardCountList.Add(int.Parse(data[20]));
			m_SecondOccupyRewardList.Add(int.Parse(data[21]));
			m_SecondRewardCountList.Add(int.Parse(data[22]));
			m_SecondOccupyRewardList.Add(int.Parse(data[23]));
			m_SecondRewardCountList.Add(int.Parse(data[24]));
			m_SecondOccupyRewardList.Add(int.Parse(data[25]));
			m_SecondRewardCountList.Add(int.Parse(data[26]));
			m_SecondOccupyRewardList.Add(int.Parse(data[27]));
			m_SecondRewardCountList.Add(int.Parse(data[28]));
			m_SecondOccupyRewardList.Add(int.Parse(data[29]));
			m_SecondRewardCountList.Add(int.Parse(data[30]));
			m_OtherOccupyRewardList.Add(int.Parse(data[31]));
			m_OtherRewardCountList.Add(int.Parse(data[32]));
			m_OtherOccupyRewardList.Add(int.Parse(data[33]));
			m_OtherRewardCountList.Add(int.Parse(data[34]));
			m_OtherOccupyRewardList.Add(int.Parse(data[35]));
			m_OtherRewardCountList.Add(int.Parse(data[36]));
			m_OtherOccupyRewardList.Add(int.Parse(data[37]));
			m_OtherRewardCountList.Add(int.Parse(data[38]));
			m_OtherOccupyRewardList.Add(int.Parse(data[39]));
			m_OtherRewardCountList.Add(int.Parse(data[40]));
			m_MarkIndex = int.Parse(data[41]);
			this.mIsInit = true;
			// Drops the stored row after parsing; mIsInit prevents Init from running again on the
			// empty string.
			this.dataRow = string.Empty;
		}
	}
}
