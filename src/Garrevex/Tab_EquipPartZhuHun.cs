/*
 * Holds one tab-separated table row of 21 columns. The row is either parsed in full by Load or,
 * when DataProvider.IsDelayLoad is set, kept as text with only the Id parsed up front. Every
 * getter except Id checks mIsInit and calls Init on first use. Init parses columns 1 to 20 from
 * the stored row and then drops the text. Columns 4 to 13 alternate between an attribute id and
 * its value, filling two parallel five-entry lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_EquipPartZhuHun : IDataUnit
	{
		private int m_Id;
		private int m_ItemId;
		private int m_ItemCount;
		private bool m_IsStep;
		/// <summary>
		/// Attribute ids and their values sit at matching indexes in the two lists; index 2 of each
		/// comes from columns 8 and 9.
		/// </summary>
		private System.Collections.Generic.List<int> m_AttrIdList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_AttrValueList = new System.Collections.Generic.List<int>();
		private int m_LevelUpRate;
		private int m_ClientLevelUpRate;
		private int m_FailLevel;
		private int m_MoneyType;
		private int m_MoneyCost;
		private int m_PassiveSkillId;
		private int m_StarNeed;
		/// <summary>
		/// False until the columns after the Id have been parsed, either by the eager path of Load
		/// or by Init in delay mode.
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
			// In delay mode, a value set here before any getter runs is replaced when Init later
			// parses the row.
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
		/// Raw row text, kept only between a delay-mode Load and the first Init; empty otherwise.
		/// </summary>
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text before the first tab as the Id; a row with no tab makes IndexOf
				// return -1, and Substring then throws.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_ItemId = int.Parse(param[1]);
				m_ItemCount = int.Parse(param[2]);
				// Any casing of TRUE, such as "true" or "True", gives true; every other text,
				// including an empty column, gives false.
				m_IsStep = param[3].ToUpper().Equals("TRUE") ? true : false;
				// Pairs are appended id first, then value, so after this load each list holds five
				// entries.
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
				m_StarNeed = int.Parse(param[20]);
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		void Init()
		{
			// Re-splits the stored row and skips column 0, because Load already set m_Id; a row
			// shorter than 21 columns throws at the first missing index.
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
				m_StarNeed = int.Parse(param[20]);
			mIsInit = true;
			// Once mIsInit is set no getter calls Init again, so the raw text is no longer needed.
			dataRow = string.Empty;
		}
	}
}
