/*
 * Holds one row of a tab-separated table. It stores an ID, a name, a cost item with its count,
 * five passive skill values, two level-up condition type/value pairs, one BloodPossessedId, five
 * impact values, four FakeobjId values and a NameIconId. When DataProvider.IsDelayLoad is set,
 * Load parses only the leading ID and keeps the raw row. The first get of any other property then
 * runs Init, which parses the rest of the row and empties the stored text. Otherwise Load parses
 * all 24 fields at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_BloodMix : IDataUnit
	{
		/// <summary>
		/// ID is the only getter that never calls Init, because Load sets m_ID in both the delayed
		/// and the eager path.
		/// </summary>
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
		/// This getter and every getter below it run Init on first use in delayed mode. The setters
		/// only write the field and leave mIsInit false, so in delayed mode a value set before the
		/// first get is replaced when Init parses the row.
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

		public int CostItemID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CostItemID;
			}
			set
			{
				m_CostItemID = value;
			}
		}

		public int CostItemCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CostItemCount;
			}
			set
			{
				m_CostItemCount = value;
			}
		}

		/// <summary>
		/// Holds fields 4 to 8 in column order. The getter returns the backing list itself, so a
		/// change made by a caller shows up in later reads.
		/// </summary>
		public List<int> PassiveSkillList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_PassiveSkillList;
			}
			set
			{
				m_PassiveSkillList = value;
			}
		}

		/// <summary>
		/// This list takes fields 9 and 11 and LevelUpConditionValueList takes fields 10 and 12, so
		/// entry i of one pairs with entry i of the other. For fields 9 to 12 of 2, 30, 5, 100, the
		/// lists are [2, 5] and [30, 100].
		/// </summary>
		public List<int> LevelUpConditionTypeList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_LevelUpConditionTypeList;
			}
			set
			{
				m_LevelUpConditionTypeList = value;
			}
		}

		public List<int> LevelUpConditionValueList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_LevelUpConditionValueList;
			}
			set
			{
				m_LevelUpConditionValueList = value;
			}
		}

		public int BloodPossessedId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_BloodPossessedId;
			}
			set
			{
				m_BloodPossessedId = value;
			}
		}

		public List<int> ImpactList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ImpactList;
			}
			set
			{
				m_ImpactList = value;
			}
		}

		public List<int> FakeobjIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_FakeobjIdList;
			}
			set
			{
				m_FakeobjIdList = value;
			}
		}

		public int NameIconId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_NameIconId;
			}
			set
			{
				m_NameIconId = value;
			}
		}

		/// <summary>
		/// In delayed mode a row with no tab makes IndexOf return -1, and Substring then throws. In
		/// eager mode fewer than 24 fields throw IndexOutOfRangeException, and an empty or
		/// non-numeric number field throws from int.Parse. Fields past 23 are ignored.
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
			m_CostItemID = int.Parse(_field[2]);
			m_CostItemCount = int.Parse(_field[3]);
			m_PassiveSkillList.Add(int.Parse(_field[4]));
			m_PassiveSkillList.Add(int.Parse(_field[5]));
			m_PassiveSkillList.Add(int.Parse(_field[6]));
			m_PassiveSkillList.Add(int.Parse(_field[7]));
			m_PassiveSkillList.Add(int.Parse(_field[8]));
			m_LevelUpConditionTypeList.Add(int.Parse(_field[9]));
			m_LevelUpConditionValueList.Add(int.Parse(_field[10]));
			m_LevelUpConditionTypeList.Add(int.Parse(_field[11]));
			m_LevelUpConditionValueList.Add(int.Parse(_field[12]));
			m_BloodPossessedId = int.Parse(_field[13]);
			m_ImpactList.Add(int.Parse(_field[14]));
			m_ImpactList.Add(int.Parse(_field[15]));
			m_ImpactList.Add(int.Parse(_field[16]));
			m_ImpactList.Add(int.Parse(_field[17]));
			m_ImpactList.Add(int.Parse(_field[18]));
			m_FakeobjIdList.Add(int.Parse(_field[19]));
			m_FakeobjIdList.Add(int.Parse(_field[20]));
			m_FakeobjIdList.Add(int.Parse(_field[21]));
			m_FakeobjIdList.Add(int.Parse(_field[22]));
			m_NameIconId = int.Parse(_field[23]);

			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses fields 1 to 23 exactly as the eager branch of Load does. It skips field 0 because
		/// m_ID is already set. If any parse throws, mIsInit stays false and the next getter runs
		/// Init again on the same row.
		/// </summary>
		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_Name = (_field[1]);
			m_CostItemID = int.Parse(_field[2]);
			m_CostItemCount = int.Parse(_field[3]);
			m_PassiveSkillList.Add(int.Parse(_field[4]));
			m_PassiveSkillList.Add(int.Parse(_field[5]));
			m_PassiveSkillList.Add(int.Parse(_field[6]));
			m_PassiveSkillList.Add(int.Parse(_field[7]));
			m_PassiveSkillList.Add(int.Parse(_field[8]));
			m_LevelUpConditionTypeList.Add(int.Parse(_field[9]));
			m_LevelUpConditionValueList.Add(int.Parse(_field[10]));
			m_LevelUpConditionTypeList.Add(int.Parse(_field[11]));
			m_LevelUpConditionValueList.Add(int.Parse(_field[12]));
			m_BloodPossessedId = int.Parse(_field[13]);
			m_ImpactList.Add(int.Parse(_field[14]));
			m_ImpactList.Add(int.Parse(_field[15]));
			m_ImpactList.Add(int.Parse(_field[16]));
			m_ImpactList.Add(int.Parse(_field[17]));
			m_ImpactList.Add(int.Parse(_field[18]));
			m_FakeobjIdList.Add(int.Parse(_field[19]));
			m_FakeobjIdList.Add(int.Parse(_field[20]));
			m_FakeobjIdList.Add(int.Parse(_field[21]));
			m_FakeobjIdList.Add(int.Parse(_field[22]));
			m_NameIconId = int.Parse(_field[23]);
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private string m_Name;
		private int m_CostItemID;
		private int m_CostItemCount;
		/// <summary>
		/// The lists start empty and are only appended to, so after one parse each list holds one
		/// entry per source column.
		/// </summary>
		private List<int> m_PassiveSkillList = new List<int>();
		private List<int> m_LevelUpConditionTypeList = new List<int>();
		private List<int> m_LevelUpConditionValueList = new List<int>();
		private int m_BloodPossessedId;
		private List<int> m_ImpactList = new List<int>();
		private List<int> m_FakeobjIdList = new List<int>();
		private int m_NameIconId;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	/// <summary>
	/// Closes DataInstance over Tab_BloodMix and adds no members of its own.
	/// </summary>
	public class Tab_BloodMixProvider : DataInstance<Tab_BloodMix>
	{
	}
}
