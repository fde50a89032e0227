/*
 * Parses one tab-separated row of 21 integer columns: ID, a level, a star value, three cost item
 * id/count pairs and six attribute id/value pairs. Load either parses everything immediately or,
 * under DataProvider.IsDelayLoad, keeps the raw row and reads only the ID. In the delayed case the
 * first getter of any non-ID property runs Init, which parses columns 1 to 20, sets mIsInit and
 * drops the stored row.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingEquipStar : IDataUnit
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

		public int HuanJingEquipLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingEquipLevel;
			}
			set
			{
				m_HuanJingEquipLevel = value;
			}
		}

		public int HuanJingEquipStar
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingEquipStar;
			}
			set
			{
				m_HuanJingEquipStar = value;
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

		public List<int> AttrIdList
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

		public List<int> AttrValueList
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

		private int m_ID;

		private int m_HuanJingEquipLevel;

		private int m_HuanJingEquipStar;

		/// <summary>
		/// Index-aligned with m_CostItemCountList. Columns 3, 5 and 7 hold the ids and columns 4, 6
		/// and 8 the counts, so each list ends with three entries.
		/// </summary>
		private List<int> m_CostItemIdList = new List<int>();

		private List<int> m_CostItemCountList = new List<int>();

		/// <summary>
		/// Index-aligned with m_AttrValueList. Ids come from the odd columns 9 to 19 and values
		/// from the even columns 10 to 20, six of each.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();

		private List<int> m_AttrValueList = new List<int>();

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row without a tab makes IndexOf return -1 and Substring throw, so every row
				// needs at least one tab even under delayed loading.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split('\t');
				m_ID = int.Parse(array[0]);
				m_HuanJingEquipLevel = int.Parse(array[1]);
				m_HuanJingEquipStar = int.Parse(array[2]);
				m_CostItemIdList.Add(int.Parse(array[3]));
				m_CostItemCountList.Add(int.Parse(array[4]));
				m_CostItemIdList.Add(int.Parse(array[5]));
				m_CostItemCountList.Add(int.Parse(array[6]));
				m_CostItemIdList.Add(int.Parse(array[7]));
				m_CostItemCountList.Add(int.Parse(array[8]));
				m_AttrIdList.Add(int.Parse(array[9]));
				m_AttrValueList.Add(int.Parse(array[10]));
				m_AttrIdList.Add(int.Parse(array[11]));
				m_AttrValueList.Add(int.Parse(array[12]));
				m_AttrIdList.Add(int.Parse(array[13]));
				m_AttrValueList.Add(int.Parse(array[14]));
				m_AttrIdList.Add(int.Parse(array[15]));
				m_AttrValueList.Add(int.Parse(array[16]));
				m_AttrIdList.Add(int.Parse(array[17]));
				m_AttrValueList.Add(int.Parse(array[18]));
				m_AttrIdList.Add(int.Parse(array[19]));
				m_AttrValueList.Add(int.Parse(array[20]));
				// Marks the row as parsed so getters skip Init, which would otherwise append a
				// second set of entries to each list.
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			// A row with fewer than 21 columns throws IndexOutOfRangeException here, at first
			// property access rather than during Load.
			string[] array = dataRow.Split('\t');
			m_HuanJingEquipLevel = int.Parse(array[1]);
			m_HuanJingEquipStar = int.Parse(array[2]);
			m_CostItemIdList.Add(int.Parse(array[3]));
			m_CostItemCountList.Add(int.Parse(array[4]));
			m_CostItemIdList.Add(int.Parse(array[5]));
			m_CostItemCountList.Add(int.Parse(array[6]));
			m_CostItemIdList.Add(int.Parse(array[7]));
			m_CostItemCountList.Add(int.Parse(array[8]));
			m_AttrIdList.Add(int.Parse(array[9]));
			m_AttrValueList.Add(int.Parse(array[10]));
			m_AttrIdList.Add(int.Parse(array[11]));
			m_AttrValueList.Add(int.Parse(array[12]));
			m_AttrIdList.Add(int.Parse(array[13]));
			m_AttrValueList.Add(int.Parse(array[14]));
			m_AttrIdList.Add(int.Parse(array[15]));
			m_AttrValueList.Add(int.Parse(array[16]));
			m_AttrIdList.Add(int.Parse(array[17]));
			m_AttrValueList.Add(int.Parse(array[18]));
			m_AttrIdList.Add(int.Parse(array[19]));
			m_AttrValueList.Add(int.Parse(array[20]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
