/*
 * Holds one row of a tab-separated table: an ID, a name and six integer columns. Load either
 * parses all eight fields at once or, when DataProvider.IsDelayLoad is set, parses only the
 * leading ID and keeps the row. The first get of any property but ID then runs Init, which parses
 * fields 1 to 7 and clears the stored text.
 */
using System;

namespace Garrevex
{
	public class Tab_BossInvest : IDataUnit
	{
		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}

		/// <summary>
		/// Field 1 is kept as raw text without parsing, so an empty column gives an empty string
		/// rather than an error.
		/// </summary>
		public string Name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// Like every getter after it, this runs Init on first use in delayed mode. A value set
		/// beforehand is overwritten by the parsed field.
		/// </summary>
		public int MoneyType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_MoneyType;
			}
			set
			{
				m_MoneyType = value;
			}
		}

		public int MoneyNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_MoneyNum;
			}
			set
			{
				m_MoneyNum = value;
			}
		}

		public int StrId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_StrId;
			}
			set
			{
				m_StrId = value;
			}
		}

		public int AchievementBaseId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_AchievementBaseId;
			}
			set
			{
				m_AchievementBaseId = value;
			}
		}

		public int ExtraReward
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ExtraReward;
			}
			set
			{
				m_ExtraReward = value;
			}
		}

		public int ShowItem
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ShowItem;
			}
			set
			{
				m_ShowItem = value;
			}
		}

		/// <summary>
		/// A delayed row without a tab throws from Substring. An eager row needs eight fields, and
		/// a non-numeric value in any of fields 2 to 7 throws from int.Parse.
		/// </summary>
		public void Load(string dataRow)
		{
			// 延迟加载分割
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
	
				//解析数组下标为0的字段
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// 解析
			string[] _field = dataRow.Split('\t');

			m_ID = int.Parse(_field[0]);
			m_Name = (_field[1]);
			m_MoneyType = int.Parse(_field[2]);
			m_MoneyNum = int.Parse(_field[3]);
			m_StrId = int.Parse(_field[4]);
			m_AchievementBaseId = int.Parse(_field[5]);
			m_ExtraReward = int.Parse(_field[6]);
			m_ShowItem = int.Parse(_field[7]);

			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Skips field 0 because m_ID is already set. The row is emptied only after all fields
		/// parse.
		/// </summary>
		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_Name = (_field[1]);
			m_MoneyType = int.Parse(_field[2]);
			m_MoneyNum = int.Parse(_field[3]);
			m_StrId = int.Parse(_field[4]);
			m_AchievementBaseId = int.Parse(_field[5]);
			m_ExtraReward = int.Parse(_field[6]);
			m_ShowItem = int.Parse(_field[7]);
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private string m_Name;
		private int m_MoneyType;
		private int m_MoneyNum;
		private int m_StrId;
		private int m_AchievementBaseId;
		private int m_ExtraReward;
		private int m_ShowItem;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_BossInvestProvider : DataInstance<Tab_BossInvest>
	{
	}
}
