/*
 * Holds one row of a nine-column tab-separated reward table keyed by ID, with four bonus indices
 * gathered into a list. Load parses it at once or, under DataProvider.IsDelayLoad, stores the text
 * for Init to parse on the first get other than ID.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Columns: 0 ID, 1 ScoreLimit, 2 Level, 3 DicId, 4 to 7 BonusIndexList in order, 8 FlagId.
	/// </summary>
	public class Tab_EternalTreasureReward : IDataUnit
	{
		private int m_ID;

		private int m_ScoreLimit;

		private int m_Level;

		private int m_DicId;

		private int m_FlagId;

		private bool mIsInit;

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

		public int ScoreLimit
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ScoreLimit;
			}

			set
			{
				this.m_ScoreLimit = value;
			}
		}

		public int Level
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Level;
			}

			set
			{
				this.m_Level = value;
			}
		}

		public int DicId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_DicId;
			}

			set
			{
				this.m_DicId = value;
			}
		}

		public List<int> BonusIndexList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_BonusIndexList;
			}

			set
			{
				this.m_BonusIndexList = value;
			}
		}

		public int FlagId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FlagId;
			}

			set
			{
				this.m_FlagId = value;
			}
		}

		/// <summary>
		/// A successful parse appends columns 4 to 7 to this initially empty list, leaving four
		/// entries, so BonusIndexList[0] is column 4.
		/// </summary>
		private List<int> m_BonusIndexList = new List<int>();

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row lacking any tab makes Substring throw ArgumentOutOfRangeException.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] array = dataRow.Split('\t');
			this.m_ID = int.Parse(array[0]);
			this.m_ScoreLimit = int.Parse(array[1]);
			this.m_Level = int.Parse(array[2]);
			this.m_DicId = int.Parse(array[3]);
			this.m_BonusIndexList.Add(int.Parse(array[4]));
			this.m_BonusIndexList.Add(int.Parse(array[5]));
			this.m_BonusIndexList.Add(int.Parse(array[6]));
			this.m_BonusIndexList.Add(int.Parse(array[7]));
			this.m_FlagId = int.Parse(array[8]);
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] array = this.dataRow.Split('\t');
			this.m_ScoreLimit = int.Parse(array[1]);
			this.m_Level = int.Parse(array[2]);
			this.m_DicId = int.Parse(array[3]);
			this.m_BonusIndexList.Add(int.Parse(array[4]));
			this.m_BonusIndexList.Add(int.Parse(array[5]));
			this.m_BonusIndexList.Add(int.Parse(array[6]));
			this.m_BonusIndexList.Add(int.Parse(array[7]));
			// FlagId follows the bonus block, so inserting a bonus column shifts its index here
			// and in Load alike.
			this.m_FlagId = int.Parse(array[8]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
