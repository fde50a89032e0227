/*
 * Holds one row of an eleven-column tab-separated table of integers keyed by Id. Under
 * DataProvider.IsDelayLoad, Load keeps the text and parses only the Id, and the first getter of
 * any other column calls Init to parse columns 1 to 10 and release the text; otherwise Load parses
 * everything at once.
 */
using System;

namespace Garrevex
{
	/// <summary>
	/// Columns: 0 Id, then ItemId, ItemCount, AttrId, AttrValue, LevelUpRate, ClientLevelUpRate,
	/// FailLevel, MoneyType, MoneyCost and PassiveSkillId at 1 to 10.
	/// </summary>
	public class Tab_EquipZhuHun : IDataUnit
	{
		private int m_Id;

		private int m_ItemId;

		private int m_ItemCount;

		private int m_AttrId;

		private int m_AttrValue;

		private int m_LevelUpRate;

		private int m_ClientLevelUpRate;

		private int m_FailLevel;

		private int m_MoneyType;

		private int m_MoneyCost;

		private int m_PassiveSkillId;

		/// <summary>
		/// Guards every getter except Id's; once true, Init is never called again.
		/// </summary>
		private bool mIsInit;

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

		public int ItemId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ItemId;
			}

			set
			{
				this.m_ItemId = value;
			}
		}

		public int ItemCount
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ItemCount;
			}

			set
			{
				this.m_ItemCount = value;
			}
		}

		public int AttrId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AttrId;
			}

			set
			{
				this.m_AttrId = value;
			}
		}

		public int AttrValue
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AttrValue;
			}

			set
			{
				this.m_AttrValue = value;
			}
		}

		public int LevelUpRate
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_LevelUpRate;
			}

			set
			{
				this.m_LevelUpRate = value;
			}
		}

		public int ClientLevelUpRate
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ClientLevelUpRate;
			}

			set
			{
				this.m_ClientLevelUpRate = value;
			}
		}

		public int FailLevel
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FailLevel;
			}

			set
			{
				this.m_FailLevel = value;
			}
		}

		public int MoneyType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MoneyType;
			}

			set
			{
				this.m_MoneyType = value;
			}
		}

		public int MoneyCost
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MoneyCost;
			}

			set
			{
				this.m_MoneyCost = value;
			}
		}

		public int PassiveSkillId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PassiveSkillId;
			}

			set
			{
				this.m_PassiveSkillId = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Reads the digits up to the first tab; a row with no tab throws
				// ArgumentOutOfRangeException here.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Every column must hold an integer int.Parse can read; an empty cell throws
			// FormatException rather than giving 0.
			string[] array = dataRow.Split('\t');
			this.m_Id = int.Parse(array[0]);
			this.m_ItemId = int.Parse(array[1]);
			this.m_ItemCount = int.Parse(array[2]);
			this.m_AttrId = int.Parse(array[3]);
			this.m_AttrValue = int.Parse(array[4]);
			this.m_LevelUpRate = int.Parse(array[5]);
			this.m_ClientLevelUpRate = int.Parse(array[6]);
			this.m_FailLevel = int.Parse(array[7]);
			this.m_MoneyType = int.Parse(array[8]);
			this.m_MoneyCost = int.Parse(array[9]);
			this.m_PassiveSkillId = int.Parse(array[10]);
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Runs on the first get other than Id; column 0 is not reparsed because Load kept the Id.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split('\t');
			this.m_ItemId = int.Parse(array[1]);
			this.m_ItemCount = int.Parse(array[2]);
			this.m_AttrId = int.Parse(array[3]);
			this.m_AttrValue = int.Parse(array[4]);
			this.m_LevelUpRate = int.Parse(array[5]);
			this.m_ClientLevelUpRate = int.Parse(array[6]);
			this.m_FailLevel = int.Parse(array[7]);
			this.m_MoneyType = int.Parse(array[8]);
			this.m_MoneyCost = int.Parse(array[9]);
			this.m_PassiveSkillId = int.Parse(array[10]);
			this.mIsInit = true;
			// The stored row is not needed again, because mIsInit now short-circuits every getter.
			this.dataRow = string.Empty;
		}
	}
}
