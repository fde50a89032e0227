/*
 * Parses one tab-separated row of 31 columns: an Id, a group, a level, a passive skill id, three
 * text columns, two cost item id/count pairs and five groups of four integers each. Load parses
 * every column immediately, or under DataProvider.IsDelayLoad stores the row and reads only the
 * Id. Any other getter then runs Init once to parse columns 1 to 30. Text columns are kept as raw
 * strings, while the rest go through int.Parse, which throws on non-numeric text such as an empty
 * cell.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingJiBan : IDataUnit
	{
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

		public int Group
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Group;
			}
			set
			{
				m_Group = value;
			}
		}

		public int HuanJingJiBanLv
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingJiBanLv;
			}
			set
			{
				m_HuanJingJiBanLv = value;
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

		public string SkillTitle
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SkillTitle;
			}
			set
			{
				m_SkillTitle = value;
			}
		}

		public string SkillInfo
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SkillInfo;
			}
			set
			{
				m_SkillInfo = value;
			}
		}

		public string RequireInfo
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RequireInfo;
			}
			set
			{
				m_RequireInfo = value;
			}
		}

		public List<int> CostItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemIdList;
			}
			set
			{
				m_CostItemIdList = value;
			}
		}

		public List<int> CostItemCountList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemCountList;
			}
			set
			{
				m_CostItemCountList = value;
			}
		}

		public List<int> HuanJingBaseIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingBaseIdList;
			}
			set
			{
				m_HuanJingBaseIdList = value;
			}
		}

		public List<int> HuanJingLevelList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingLevelList;
			}
			set
			{
				m_HuanJingLevelList = value;
			}
		}

		public List<int> HuanJingSkillLevelList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingSkillLevelList;
			}
			set
			{
				m_HuanJingSkillLevelList = value;
			}
		}

		public List<int> HuanJingEquipStarList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingEquipStarList;
			}
			set
			{
				m_HuanJingEquipStarList = value;
			}
		}

		private int m_Id;

		private int m_Group;

		private int m_HuanJingJiBanLv;

		private int m_PassiveSkillId;

		/// <summary>
		/// Text columns 4 to 6 are stored without parsing, so an empty cell gives an empty string
		/// rather than an exception.
		/// </summary>
		private string m_SkillTitle;

		private string m_SkillInfo;

		private string m_RequireInfo;

		/// <summary>
		/// Index-aligned with m_CostItemCountList: columns 7 and 9 are ids, and columns 8 and 10
		/// are the counts.
		/// </summary>
		private List<int> m_CostItemIdList = new List<int>();

		private List<int> m_CostItemCountList = new List<int>();

		/// <summary>
		/// These four lists are filled together, one entry each per group of four columns starting
		/// at column 11. Index i across them describes one group; for i = 2 the columns are 19, 20,
		/// 21 and 22.
		/// </summary>
		private List<int> m_HuanJingBaseIdList = new List<int>();

		private List<int> m_HuanJingLevelList = new List<int>();

		private List<int> m_HuanJingSkillLevelList = new List<int>();

		private List<int> m_HuanJingEquipStarList = new List<int>();

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed; Id and GetId therefore never call
				// Init.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// This full parse mirrors Init column for column, so any change to the row layout
				// has to be made in both.
				string[] array = dataRow.Split('\t');
				m_Id = int.Parse(array[0]);
				m_Group = int.Parse(array[1]);
				m_HuanJingJiBanLv = int.Parse(array[2]);
				m_PassiveSkillId = int.Parse(array[3]);
				m_SkillTitle = array[4];
				m_SkillInfo = array[5];
				m_RequireInfo = array[6];
				m_CostItemIdList.Add(int.Parse(array[7]));
				m_CostItemCountList.Add(int.Parse(array[8]));
				m_CostItemIdList.Add(int.Parse(array[9]));
				m_CostItemCountList.Add(int.Parse(array[10]));
				m_HuanJingBaseIdList.Add(int.Parse(array[11]));
				m_HuanJingLevelList.Add(int.Parse(array[12]));
				m_HuanJingSkillLevelList.Add(int.Parse(array[13]));
				m_HuanJingEquipStarList.Add(int.Parse(array[14]));
				m_HuanJingBaseIdList.Add(int.Parse(array[15]));
				m_HuanJingLevelList.Add(int.Parse(array[16]));
				m_HuanJingSkillLevelList.Add(int.Parse(array[17]));
				m_HuanJingEquipStarList.Add(int.Parse(array[18]));
				m_HuanJingBaseIdList.Add(int.Parse(array[19]));
				m_HuanJingLevelList.Add(int.Parse(array[20]));
				m_HuanJingSkillLevelList.Add(int.Parse(array[21]));
				m_HuanJingEquipStarList.Add(int.Parse(array[22]));
				m_HuanJingBaseIdList.Add(int.Parse(array[23]));
				m_HuanJingLevelList.Add(int.Parse(array[24]));
				m_HuanJingSkillLevelList.Add(int.Parse(array[25]));
				m_HuanJingEquipStarList.Add(int.Parse(array[26]));
				m_HuanJingBaseIdList.Add(int.Parse(array[27]));
				m_HuanJingLevelList.Add(int.Parse(array[28]));
				m_HuanJingSkillLevelList.Add(int.Parse(array[29]));
				m_HuanJingEquipStarList.Add(int.Parse(array[30]));
				// Setting the flag here keeps getters from running Init, which would add a second
				// set of entries to every list.
				mIsInit = true;
			}
		}

		/// <summary>
		/// Returns the Id parsed during Load in both modes, so it does not force the rest of the
		/// row to be parsed.
		/// </summary>
		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// Runs at most once, on the first getter of a non-Id property. A row with fewer than
			// 31 columns throws IndexOutOfRangeException at that point rather than in Load.
			string[] array = dataRow.Split('\t');
			m_Group = int.Parse(array[1]);
			m_HuanJingJiBanLv = int.Parse(array[2]);
			m_PassiveSkillId = int.Parse(array[3]);
			m_SkillTitle = array[4];
			m_SkillInfo = array[5];
			m_RequireInfo = array[6];
			m_CostItemIdList.Add(int.Parse(array[7]));
			m_CostItemCountList.Add(int.Parse(array[8]));
			m_CostItemIdList.Add(int.Parse(array[9]));
			m_CostItemCountList.Add(int.Parse(array[10]));
			m_HuanJingBaseIdList.Add(int.Parse(array[11]));
			m_HuanJingLevelList.Add(int.Parse(array[12]));
			m_HuanJingSkillLevelList.Add(int.Parse(array[13]));
			m_HuanJingEquipStarList.Add(int.Parse(array[14]));
			m_HuanJingBaseIdList.Add(int.Parse(array[15]));
			m_HuanJingLevelList.Add(int.Parse(array[16]));
			m_HuanJingSkillLevelList.Add(int.Parse(array[17]));
			m_HuanJingEquipStarList.Add(int.Parse(array[18]));
			m_HuanJingBaseIdList.Add(int.Parse(array[19]));
			m_HuanJingLevelList.Add(int.Parse(array[20]));
			m_HuanJingSkillLevelList.Add(int.Parse(array[21]));
			m_HuanJingEquipStarList.Add(int.Parse(array[22]));
			m_HuanJingBaseIdList.Add(int.Parse(array[23]));
			m_HuanJingLevelList.Add(int.Parse(array[24]));
			m_HuanJingSkillLevelList.Add(int.Parse(array[25]));
			m_HuanJingEquipStarList.Add(int.Parse(array[26]));
			m_HuanJingBaseIdList.Add(int.Parse(array[27]));
			m_HuanJingLevelList.Add(int.Parse(array[28]));
			m_HuanJingSkillLevelList.Add(int.Parse(array[29]));
			m_HuanJingEquipStarList.Add(int.Parse(array[30]));
			mIsInit = true;
			// Drops the stored row after parsing; mIsInit ensures Init is not reached again with
			// the empty string.
			dataRow = string.Empty;
		}
	}
}
