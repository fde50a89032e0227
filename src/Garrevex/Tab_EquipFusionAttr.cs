/*
 * Holds one tab-separated row of fifteen int columns: an ID, CostItemId, CostItemNum, then four
 * groups of three columns, each group gathered into its own list. Load fills everything at once,
 * or under DataProvider.IsDelayLoad keeps the row with only ID parsed. The first non-ID getter
 * then calls Init, which appends to the same four lists. mIsInit records which state the row is
 * in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFusionAttr : IDataUnit
	{
		private int m_ID;
		private int m_CostItemId;
		private int m_CostItemNum;
		private bool mIsInit;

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

		public int CostItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemId;
			}
			set
			{
				m_CostItemId = value;
			}
		}

		public int CostItemNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemNum;
			}
			set
			{
				m_CostItemNum = value;
			}
		}
	
		/// <summary>
		/// Like the other list getters, this returns the stored list itself, so caller edits change
		/// this row.
		/// </summary>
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

		public List<int> SuitAttrIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SuitAttrIdList;
			}
			set
			{
				m_SuitAttrIdList = value;
			}
		}

		public List<int> SuitAttrValueList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SuitAttrValueList;
			}
			set
			{
				m_SuitAttrValueList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_CostItemId = int.Parse(array[1]);
			m_CostItemNum = int.Parse(array[2]);
			// Columns 3 to 5 go to AttrIdList in order, so AttrIdList[0] comes from column 3.
			m_AttrIdList.Add(int.Parse(array[3]));
			m_AttrIdList.Add(int.Parse(array[4]));
			m_AttrIdList.Add(int.Parse(array[5]));
			// Columns 6 to 8 fill AttrValueList, so index k here is column 6 + k, while index k of
			// AttrIdList is column 3 + k.
			m_AttrValueList.Add(int.Parse(array[6]));
			m_AttrValueList.Add(int.Parse(array[7]));
			m_AttrValueList.Add(int.Parse(array[8]));
			// Columns 9 to 11 go to SuitAttrIdList.
			m_SuitAttrIdList.Add(int.Parse(array[9]));
			m_SuitAttrIdList.Add(int.Parse(array[10]));
			m_SuitAttrIdList.Add(int.Parse(array[11]));
			// Columns 12 to 14 go to SuitAttrValueList, so the row needs at least fifteen fields
			// or this throws IndexOutOfRangeException.
			m_SuitAttrValueList.Add(int.Parse(array[12]));
			m_SuitAttrValueList.Add(int.Parse(array[13]));
			m_SuitAttrValueList.Add(int.Parse(array[14]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Repeats the eager column mapping for columns 1 to 14 on the row stored by a delayed
		/// Load.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_CostItemId = int.Parse(array[1]);
			m_CostItemNum = int.Parse(array[2]);
			m_AttrIdList.Add(int.Parse(array[3]));
			m_AttrIdList.Add(int.Parse(array[4]));
			m_AttrIdList.Add(int.Parse(array[5]));
			m_AttrValueList.Add(int.Parse(array[6]));
			m_AttrValueList.Add(int.Parse(array[7]));
			m_AttrValueList.Add(int.Parse(array[8]));
			m_SuitAttrIdList.Add(int.Parse(array[9]));
			m_SuitAttrIdList.Add(int.Parse(array[10]));
			m_SuitAttrIdList.Add(int.Parse(array[11]));
			m_SuitAttrValueList.Add(int.Parse(array[12]));
			m_SuitAttrValueList.Add(int.Parse(array[13]));
			m_SuitAttrValueList.Add(int.Parse(array[14]));
			mIsInit = true;
			dataRow = string.Empty;
		}

		/// <summary>
		/// All four lists start empty and each receives exactly three entries from a single Load or
		/// Init.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private List<int> m_SuitAttrIdList = new List<int>();
		private List<int> m_SuitAttrValueList = new List<int>();

		private string dataRow = string.Empty;
	}
}
