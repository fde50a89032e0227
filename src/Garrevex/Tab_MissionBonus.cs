/*
 * Holds one tab-separated row of a mission reward table: money, experience, two sets of paired
 * item id/count lists, a double-reward cost and further numeric columns. Load either parses the
 * whole row at once or, when DataProvider.IsDelayLoad is set, keeps the raw text and parses only
 * the id. In the delayed case, Init fills the rest on the first read of any other property.
 * mIsInit decides which path each getter takes, and Init clears the stored row once it has parsed
 * it.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;

	public class Tab_MissionBonus : IDataUnit
	{
		private int m_Id;
		/// <summary>
		/// Read without calling Init, so lookups by id do not force the rest of the row to be
		/// parsed.
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		private long m_BindMoney;
		public long BindMoney
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_BindMoney;
			}

			set
			{
				m_BindMoney = value;
			}
		}

		private long m_Exp;
		public long Exp
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_Exp;
			}

			set
			{
				m_Exp = value;
			}
		}

		/// <summary>
		/// Filled in step with m_MenPaiNumList: entry i of each list comes from one adjacent column
		/// pair, so the two lists line up by index.
		/// </summary>
		private List<int> m_MenPaiItemIDList = new List<int>();
		public List<int> MenPaiItemIDList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MenPaiItemIDList;
			}

			set
			{
				m_MenPaiItemIDList = value;
			}
		}

		private List<int> m_MenPaiNumList = new List<int>();
		public List<int> MenPaiNumList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_MenPaiNumList;
			}

			set
			{
				m_MenPaiNumList = value;
			}
		}

		/// <summary>
		/// Paired with m_ItemNumList the same way, from columns 11 through 16.
		/// </summary>
		private List<int> m_ItemIDList = new List<int>();
		public List<int> ItemIDList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemIDList;
			}

			set
			{
				m_ItemIDList = value;
			}
		}

		private List<int> m_ItemNumList = new List<int>();
		public List<int> ItemNumList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemNumList;
			}

			set
			{
				m_ItemNumList = value;
			}
		}

		private int m_DoubleBonusCost;
		public int DoubleBonusCost
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_DoubleBonusCost;
			}

			set
			{
				m_DoubleBonusCost = value;
			}
		}

		private int m_SectionProcess;
		public int SectionProcess
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_SectionProcess;
			}

			set
			{
				m_SectionProcess = value;
			}
		}

		private int m_ItemFlagIndex;
		public int ItemFlagIndex
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ItemFlagIndex;
			}

			set
			{
				m_ItemFlagIndex = value;
			}
		}

		private long m_YuanShenExp;
		public long YuanShenExp
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_YuanShenExp;
			}

			set
			{
				m_YuanShenExp = value;
			}
		}

		/// <summary>
		/// Setters do not change this flag, so under delayed loading a value set before the first
		/// lazy read is overwritten when Init parses the stored row.
		/// </summary>
		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			// The id is the text before the first tab; a row with no tab makes IndexOf return -1
			// and Substring throw.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// Needs at least 21 columns; a shorter row throws IndexOutOfRangeException, and a
			// non-numeric cell throws FormatException.
			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);
			this.m_BindMoney = long.Parse(s[1]);
			this.m_Exp = long.Parse(s[2]);//经验奖励数量
			// Columns 3 to 10 alternate id and count, so "501 2 502 1 503 3 504 1" gives
			// MenPaiItemIDList [501,502,503,504] and MenPaiNumList [2,1,3,1].
			this.m_MenPaiItemIDList.Add(int.Parse(s[3]));
			this.m_MenPaiNumList.Add(int.Parse(s[4]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[5]));
			this.m_MenPaiNumList.Add(int.Parse(s[6]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[7]));
			this.m_MenPaiNumList.Add(int.Parse(s[8]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[9]));
			this.m_MenPaiNumList.Add(int.Parse(s[10]));
			this.m_ItemIDList.Add(int.Parse(s[11]));//直接奖励道具id
			this.m_ItemNumList.Add(int.Parse(s[12]));//直接奖励道具数量
			this.m_ItemIDList.Add(int.Parse(s[13]));//直接奖励道具id
			this.m_ItemNumList.Add(int.Parse(s[14]));//直接奖励道具数量
			this.m_ItemIDList.Add(int.Parse(s[15]));//直接奖励道具id
			this.m_ItemNumList.Add(int.Parse(s[16]));//直接奖励道具数量
			this.m_DoubleBonusCost = int.Parse(s[17]);//双倍奖励消耗
			this.m_SectionProcess = int.Parse(s[18]);//章节进度奖励
			this.m_ItemFlagIndex = int.Parse(s[19]);
			this.m_YuanShenExp = long.Parse(s[20]);//元神经验
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Repeats the eager parse of columns 1 to 20, skipping column 0 because Load already set
		/// the id.
		/// </summary>
		private void Init()
		{
			string[] s = dataRow.Split('\t');
			this.m_BindMoney = long.Parse(s[1]);
			this.m_Exp = long.Parse(s[2]);
			this.m_MenPaiItemIDList.Add(int.Parse(s[3]));
			this.m_MenPaiNumList.Add(int.Parse(s[4]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[5]));
			this.m_MenPaiNumList.Add(int.Parse(s[6]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[7]));
			this.m_MenPaiNumList.Add(int.Parse(s[8]));
			this.m_MenPaiItemIDList.Add(int.Parse(s[9]));
			this.m_MenPaiNumList.Add(int.Parse(s[10]));
			this.m_ItemIDList.Add(int.Parse(s[11]));
			this.m_ItemNumList.Add(int.Parse(s[12]));
			this.m_ItemIDList.Add(int.Parse(s[13]));
			this.m_ItemNumList.Add(int.Parse(s[14]));
			this.m_ItemIDList.Add(int.Parse(s[15]));
			this.m_ItemNumList.Add(int.Parse(s[16]));
			this.m_DoubleBonusCost = int.Parse(s[17]);
			this.m_SectionProcess = int.Parse(s[18]);
			this.m_ItemFlagIndex = int.Parse(s[19]);
			this.m_YuanShenExp = long.Parse(s[20]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionBonusProvider : DataInstance<Tab_MissionBonus>
	{
	}
}
