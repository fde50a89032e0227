/*
 * Parses one tab-separated row of 22 integer columns: Id, HuanJingBaseId, a level, a BreakThrough
 * value, three cost item id/count pairs and six attribute id/value pairs. Load fills everything at
 * once, or under DataProvider.IsDelayLoad keeps the raw row and reads only the Id. The first
 * getter of any other property then runs Init to parse columns 1 to 21 and release the row.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingLevel : IDataUnit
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

		public int HuanJingLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingLevel;
			}
			set
			{
				m_HuanJingLevel = value;
			}
		}

		public int BreakThrough
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BreakThrough;
			}
			set
			{
				m_BreakThrough = value;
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

		private int m_Id;

		private int m_HuanJingBaseId;

		private int m_HuanJingLevel;

		private int m_BreakThrough;

		/// <summary>
		/// Index-aligned with m_CostItemCountList: columns 4, 6 and 8 give the ids, and columns 5,
		/// 7 and 9 the matching counts.
		/// </summary>
		private List<int> m_CostItemIdList = new List<int>();

		private List<int> m_CostItemCountList = new List<int>();

		/// <summary>
		/// Index-aligned with m_AttrValueList. Attribute i comes from column 10 + 2i and its value
		/// from column 11 + 2i, so i = 5 reads columns 20 and 21.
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
				// IndexOf returns -1 for a row with no tab, which makes Substring throw. Otherwise
				// Id is ready without Init.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Column positions here must match Init exactly, since either path may fill the
				// same fields depending on IsDelayLoad.
				string[] array = dataRow.Split('\t');
				m_Id = int.Parse(array[0]);
				m_HuanJingBaseId = int.Parse(array[1]);
				m_HuanJingLevel = int.Parse(array[2]);
				m_BreakThrough = int.Parse(array[3]);
				m_CostItemIdList.Add(int.Parse(array[4]));
				m_CostItemCountList.Add(int.Parse(array[5]));
				m_CostItemIdList.Add(int.Parse(array[6]));
				m_CostItemCountList.Add(int.Parse(array[7]));
				m_CostItemIdList.Add(int.Parse(array[8]));
				m_CostItemCountList.Add(int.Parse(array[9]));
				m_AttrIdList.Add(int.Parse(array[10]));
				m_AttrValueList.Add(int.Parse(array[11]));
				m_AttrIdList.Add(int.Parse(array[12]));
				m_AttrValueList.Add(int.Parse(array[13]));
				m_AttrIdList.Add(int.Parse(array[14]));
				m_AttrValueList.Add(int.Parse(array[15]));
				m_AttrIdList.Add(int.Parse(array[16]));
				m_AttrValueList.Add(int.Parse(array[17]));
				m_AttrIdList.Add(int.Parse(array[18]));
				m_AttrValueList.Add(int.Parse(array[19]));
				m_AttrIdList.Add(int.Parse(array[20]));
				m_AttrValueList.Add(int.Parse(array[21]));
				// Marks parsing as done so no getter calls Init and appends duplicate list
				// entries.
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// Reached only once per row. Too few columns or non-numeric text throws here, on first
			// property access.
			string[] array = dataRow.Split('\t');
			m_HuanJingBaseId = int.Parse(array[1]);
			m_HuanJingLevel = int.Parse(array[2]);
			m_BreakThrough = int.Parse(array[3]);
			m_CostItemIdList.Add(int.Parse(array[4]));
			m_CostItemCountList.Add(int.Parse(array[5]));
			m_CostItemIdList.Add(int.Parse(array[6]));
			m_CostItemCountList.Add(int.Parse(array[7]));
			m_CostItemIdList.Add(int.Parse(array[8]));
			m_CostItemCountList.Add(int.Parse(array[9]));
			m_AttrIdList.Add(int.Parse(array[10]));
			m_AttrValueList.Add(int.Parse(array[11]));
			m_AttrIdList.Add(int.Parse(array[12]));
			m_AttrValueList.Add(int.Parse(array[13]));
			m_AttrIdList.Add(int.Parse(array[14]));
			m_AttrValueList.Add(int.Parse(array[15]));
			m_AttrIdList.Add(int.Parse(array[16]));
			m_AttrValueList.Add(int.Parse(array[17]));
			m_AttrIdList.Add(int.Parse(array[18]));
			m_AttrValueList.Add(int.Parse(array[19]));
			m_AttrIdList.Add(int.Parse(array[20]));
			m_AttrValueList.Add(int.Parse(array[21]));
			mIsInit = true;
			// Frees the stored row; mIsInit ensures Init is not run again against the empty
			// string.
			dataRow = string.Empty;
		}
	}
}
