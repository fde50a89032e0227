/*
 * Holds one row of a tab-separated slot strengthening table. The row gives a money type and
 * amount, experience values, two required levels, three attribute ID/value pairs and a final level
 * column. Load parses all 14 columns at once. Under DataProvider.IsDelayLoad it instead stores the
 * row and parses only the ID, so Init fills the rest when any getter other than ID is first read.
 * Init and the eager branch must keep the same column mapping.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Garrevex
{
	public class Tab_EquipSlotStrengthen : IDataUnit
	{
		private int m_ID = 0;
		private int m_MoneyType = 0;
		private int m_MoneyNum = 0;
		private int m_ExpByTime = 0;
		private int m_ExpNeed = 0;
		private int m_LowEquipNeedLevel = 0;
		private int m_HighEquipNeedLevel = 0;
		/// <summary>
		/// Paired by index with m_AttrValueList, filled from columns 7/8, 9/10 and 11/12.
		/// </summary>
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		/// <summary>
		/// Read from column 13, after the attribute pairs, so inserting a pair would shift its
		/// position.
		/// </summary>
		private int m_ShenZhuangNeedLevel = 0;

		/// <summary>
		/// Set after a full parse. The ID getter never checks it, because both load paths parse the
		/// ID.
		/// </summary>
		private bool mIsInit = false;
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
		public int MoneyType
		{
			get
			{
				if ( !mIsInit )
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
				if ( !mIsInit )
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
		public int ExpByTime
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_ExpByTime;
			}
			set
			{
				m_ExpByTime = value;
			}
		}
		public int ExpNeed
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_ExpNeed;
			}
			set
			{
				m_ExpNeed = value;
			}
		}
		public int LowEquipNeedLevel
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_LowEquipNeedLevel;
			}
			set
			{
				m_LowEquipNeedLevel = value;
			}
		}
		public int HighEquipNeedLevel
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_HighEquipNeedLevel;
			}
			set
			{
				m_HighEquipNeedLevel = value;
			}
		}
		public List<int> AttrIDList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_AttrIDList;
			}
			set
			{
				m_AttrIDList = value;
			}
		}
		public List<int> AttrValueList
		{
			get
			{
				if ( !mIsInit )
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
		public int ShenZhuangNeedLevel
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_ShenZhuangNeedLevel;
			}
			set
			{
				m_ShenZhuangNeedLevel = value;
			}
		}
		public void Load(string dataRow)
		{
			if ( DataProvider.IsDelayLoad )
			{
				this.dataRow = dataRow;
				// Only the leading ID is parsed now; a row with no tab throws.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 14 columns. A shorter row throws IndexOutOfRangeException, and a
			// non-integer cell throws FormatException.
			string[] strArr = dataRow.Split('\t');
			m_ID = int.Parse(strArr[0]);
			m_MoneyType = int.Parse(strArr[1]);
			m_MoneyNum = int.Parse(strArr[2]);
			m_ExpByTime = int.Parse(strArr[3]);
			m_ExpNeed = int.Parse(strArr[4]);
			m_LowEquipNeedLevel = int.Parse(strArr[5]);
			m_HighEquipNeedLevel = int.Parse(strArr[6]);
			m_AttrIDList.Add(int.Parse(strArr[7]));
			m_AttrValueList.Add(int.Parse(strArr[8]));
			m_AttrIDList.Add(int.Parse(strArr[9]));
			m_AttrValueList.Add(int.Parse(strArr[10]));
			m_AttrIDList.Add(int.Parse(strArr[11]));
			m_AttrValueList.Add(int.Parse(strArr[12]));
			m_ShenZhuangNeedLevel = int.Parse(strArr[13]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init()
		{
			// Column 0 is skipped because Load already parsed the ID.
			string[] strArr = dataRow.Split('\t');
			m_MoneyType = int.Parse(strArr[1]);
			m_MoneyNum = int.Parse(strArr[2]);
			m_ExpByTime = int.Parse(strArr[3]);
			m_ExpNeed = int.Parse(strArr[4]);
			m_LowEquipNeedLevel = int.Parse(strArr[5]);
			m_HighEquipNeedLevel = int.Parse(strArr[6]);
			// Appended, so each list ends with three entries after the single Init.
			m_AttrIDList.Add(int.Parse(strArr[7]));
			m_AttrValueList.Add(int.Parse(strArr[8]));
			m_AttrIDList.Add(int.Parse(strArr[9]));
			m_AttrValueList.Add(int.Parse(strArr[10]));
			m_AttrIDList.Add(int.Parse(strArr[11]));
			m_AttrValueList.Add(int.Parse(strArr[12]));
			m_ShenZhuangNeedLevel = int.Parse(strArr[13]);
			mIsInit = true;
			// The stored row is cleared once parsed; mIsInit prevents a second Init.
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSlotStrengthenProvider : Garrevex.DataInstance<Tab_EquipSlotStrengthen>
	{
	}
}
