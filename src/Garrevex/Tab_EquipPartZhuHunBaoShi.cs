/*
 * Holds one tab-separated row of 24 columns. Through column 19 the layout matches the
 * Tab_EquipPartZhuHun row; NextSkillStrId, UnlockSkill and SkillLevel follow at columns 20 to 22,
 * and StarNeed moves to column 23. Load either parses everything or, when DataProvider.IsDelayLoad
 * is set, keeps the text and parses only the Id. Any getter other than Id triggers Init once,
 * which parses the remaining columns and discards the stored text.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_EquipPartZhuHunBaoShi : IDataUnit
	{
		private int m_Id;
		private int m_ItemId;
		private int m_ItemCount;
		private bool m_IsStep;
		/// <summary>
		/// AttrIdList[i] comes from column 4 + 2i and AttrValueList[i] from column 5 + 2i, for i
		/// from 0 to 4; i = 4 reads columns 12 and 13.
		/// </summary>
		private System.Collections.Generic.List<int> m_AttrIdList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_AttrValueList = new System.Collections.Generic.List<int>();
		private int m_LevelUpRate;
		private int m_ClientLevelUpRate;
		private int m_FailLevel;
		private int m_MoneyType;
		private int m_MoneyCost;
		private int m_PassiveSkillId;
		private int m_NextSkillStrId;
		private int m_UnlockSkill;
		private int m_SkillLevel;
		private int m_StarNeed;
		/// <summary>
		/// Set by the eager path of Load or by Init; while it is false, getters still depend on the
		/// columns in dataRow.
		/// </summary>
		private bool mIsInit;
		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; } 
		}
		public int ItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemId;
			}
			set
			{
				m_ItemId = value;
			}
		}

		public int ItemCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemCount;
			}
			set
			{
				m_ItemCount = value;
			}
		}

		public bool IsStep
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsStep;
			}
			// Writing before the first read has no lasting effect in delay mode: Init overwrites
			// the field from the stored row.
			set
			{
				m_IsStep = value;
			}
		}

		public System.Collections.Generic.List<int> AttrIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrIdList;
			}
			// A list assigned here before Init runs in delay mode receives Init's five appended
			// ids on top of its own entries.
			set
			{
				m_AttrIdList = value;
			}
		}

		public System.Collections.Generic.List<int> AttrValueList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValueList;
			}
			set
			{
				m_AttrValueList = value;
			}
		}

		public int LevelUpRate
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LevelUpRate;
			}
			set
			{
				m_LevelUpRate = value;
			}
		}

		public int ClientLevelUpRate
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ClientLevelUpRate;
			}
			set
			{
				m_ClientLevelUpRate = value;
			}
		}

		public int FailLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FailLevel;
			}
			set
			{
				m_FailLevel = value;
			}
		}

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

		public int MoneyCost
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyCost;
			}
			set
			{
				m_MoneyCost = value;
			}
		}

		public int PassiveSkillId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PassiveSkillId;
			}
			set
			{
				m_PassiveSkillId = value;
			}
		}

		public int NextSkillStrId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_NextSkillStrId;
			}
			set
			{
				m_NextSkillStrId = value;
			}
		}

		public int UnlockSkill
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockSkill;
			}
			set
			{
				m_UnlockSkill = value;
			}
		}

		public int SkillLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SkillLevel;
			}
			set
			{
				m_SkillLevel = value;
			}
		}

		public int StarNeed
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarNeed;
			}
			set
			{
				m_StarNeed = value;
			}
		}

		/// <summary>
		/// Filled only in delay mode and cleared by Init, so an empty value after Init is expected.
		/// </summary>
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// For a row beginning "42\t..." this parses 42; a row with no tab makes Substring
				// throw because IndexOf returns -1.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Split keeps empty columns, so two adjacent tabs give an empty string, which
				// int.Parse rejects with a FormatException.
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_ItemId = int.Parse(param[1]);
				m_ItemCount = int.Parse(param[2]);
				m_IsStep = param[3].ToUpper().Equals("TRUE") ? true : false;
				m_AttrIdList.Add(int.Parse(param[4]));
				m_AttrValueList.Add(int.Parse(param[5]));
				m_AttrIdList.Add(int.Parse(param[6]));
				m_AttrValueList.Add(int.Parse(param[7]));
				m_AttrIdList.Add(int.Parse(param[8]));
				m_AttrValueList.Add(int.Parse(param[9]));
				m_AttrIdList.Add(int.Parse(param[10]));
				m_AttrValueList.Add(int.Parse(param[11]));
				m_AttrIdList.Add(int.Parse(param[12]));
				m_AttrValueList.Add(int.Parse(param[13]));
				m_LevelUpRate = int.Parse(param[14]);
				m_ClientLevelUpRate = int.Parse(param[15]);
				m_FailLevel = int.Parse(param[16]);
				m_MoneyType = int.Parse(param[17]);
				m_MoneyCost = int.Parse(param[18]);
				m_PassiveSkillId = int.Parse(param[19]);
				// Columns 20 to 22 hold the skill fields that the Tab_EquipPartZhuHun row lacks.
				m_NextSkillStrId = int.Parse(param[20]);
				m_UnlockSkill = int.Parse(param[21]);
				m_SkillLevel = int.Parse(param[22]);
				m_StarNeed = int.Parse(param[23]);
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		void Init()
		{
			// Parses the same columns as the eager path except column 0; a row with fewer than 24
			// columns throws IndexOutOfRangeException here, on the first property read rather than
			// at load.
			string[] param = dataRow.Split('\t');
				m_ItemId = int.Parse(param[1]);
				m_ItemCount = int.Parse(param[2]);
				m_IsStep = param[3].ToUpper().Equals("TRUE") ? true : false;
				m_AttrIdList.Add(int.Parse(param[4]));
				m_AttrValueList.Add(int.Parse(param[5]));
				m_AttrIdList.Add(int.Parse(param[6]));
				m_AttrValueList.Add(int.Parse(param[7]));
				m_AttrIdList.Add(int.Parse(param[8]));
				m_AttrValueList.Add(int.Parse(param[9]));
				m_AttrIdList.Add(int.Parse(param[10]));
				m_AttrValueList.Add(int.Parse(param[11]));
				m_AttrIdList.Add(int.Parse(param[12]));
				m_AttrValueList.Add(int.Parse(param[13]));
				m_LevelUpRate = int.Parse(param[14]);
				m_ClientLevelUpRate = int.Parse(param[15]);
				m_FailLevel = int.Parse(param[16]);
				m_MoneyType = int.Parse(param[17]);
				m_MoneyCost = int.Parse(param[18]);
				m_PassiveSkillId = int.Parse(param[19]);
				m_NextSkillStrId = int.Parse(param[20]);
				m_UnlockSkill = int.Parse(param[21]);
				m_SkillLevel = int.Parse(param[22]);
				m_StarNeed = int.Parse(param[23]);
			mIsInit = true;
			// Dropping the text frees the row; mIsInit keeps Init from running again.
			dataRow = string.Empty;
		}
	}
}
