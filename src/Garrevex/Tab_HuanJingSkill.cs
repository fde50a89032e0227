/*
 * Parses one tab-separated row of ten columns: ID, HuanJingBaseId, a skill level, two cost item
 * id/count pairs, two passive skill ids and a text description. Load parses all columns, or under
 * DataProvider.IsDelayLoad keeps the raw row and reads only the ID. Init then parses the rest on
 * the first getter of another property.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingSkill : IDataUnit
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

		public int HuanJingBaseId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingBaseId;
			}
			set
			{
				m_HuanJingBaseId = value;
			}
		}

		public int HuanJingSkillLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingSkillLevel;
			}
			set
			{
				m_HuanJingSkillLevel = value;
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

		public List<int> PassiveSkillIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PassiveSkillIdList;
			}
			set
			{
				m_PassiveSkillIdList = value;
			}
		}

		public string SkillDes
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SkillDes;
			}
			set
			{
				m_SkillDes = value;
			}
		}

		private int m_ID;

		private int m_HuanJingBaseId;

		private int m_HuanJingSkillLevel;

		/// <summary>
		/// Index-aligned with m_CostItemCountList: columns 3 and 5 hold the ids, and columns 4 and
		/// 6 the counts.
		/// </summary>
		private List<int> m_CostItemIdList = new List<int>();

		private List<int> m_CostItemCountList = new List<int>();

		/// <summary>
		/// Filled from columns 7 and 8 in that order, so it holds two entries once parsed.
		/// </summary>
		private List<int> m_PassiveSkillIdList = new List<int>();

		private string m_SkillDes;

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row lacking any tab makes IndexOf return -1 and Substring throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split('\t');
				m_ID = int.Parse(array[0]);
				m_HuanJingBaseId = int.Parse(array[1]);
				m_HuanJingSkillLevel = int.Parse(array[2]);
				m_CostItemIdList.Add(int.Parse(array[3]));
				m_CostItemCountList.Add(int.Parse(array[4]));
				m_CostItemIdList.Add(int.Parse(array[5]));
				m_CostItemCountList.Add(int.Parse(array[6]));
				m_PassiveSkillIdList.Add(int.Parse(array[7]));
				m_PassiveSkillIdList.Add(int.Parse(array[8]));
				// The last column is stored as text without parsing. A row shorter than ten
				// columns throws IndexOutOfRangeException here.
				m_SkillDes = array[9];
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_HuanJingBaseId = int.Parse(array[1]);
			m_HuanJingSkillLevel = int.Parse(array[2]);
			m_CostItemIdList.Add(int.Parse(array[3]));
			m_CostItemCountList.Add(int.Parse(array[4]));
			m_CostItemIdList.Add(int.Parse(array[5]));
			m_CostItemCountList.Add(int.Parse(array[6]));
			m_PassiveSkillIdList.Add(int.Parse(array[7]));
			m_PassiveSkillIdList.Add(int.Parse(array[8]));
			m_SkillDes = array[9];
			mIsInit = true;
			// Drops the stored row after parsing; mIsInit keeps Init from running a second time
			// and doubling the list entries.
			dataRow = string.Empty;
		}
	}
}
