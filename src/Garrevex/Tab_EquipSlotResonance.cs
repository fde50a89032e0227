/*
 * Holds one row of a tab-separated slot resonance table: an ID, a minimum level and three
 * attribute ID/value pairs. Load parses it at once, or with DataProvider.IsDelayLoad keeps the row
 * and parses only the ID. In that case MinLevel and the attribute lists are left to Init on first
 * getter access.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Garrevex
{
	public class Tab_EquipSlotResonance : IDataUnit
	{
		private int m_ID = 0;
		private int m_MinLevel = 0;
		/// <summary>
		/// Index-paired with m_AttrValueList: columns 2, 4 and 6 land here and columns 3, 5 and 7
		/// land there. For example, a row 5, 10, 1, 50, 2, 30, 3, 20 gives IDs [1, 2, 3] and values
		/// [50, 30, 20].
		/// </summary>
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();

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
		public int MinLevel
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_MinLevel;
			}
			set
			{
				m_MinLevel = value;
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
		public void Load(string dataRow)
		{
			if ( DataProvider.IsDelayLoad )
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row with no tab makes Substring
				// throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 8 columns; a shorter row throws IndexOutOfRangeException.
			string[] strArr = dataRow.Split('\t');
			m_ID = int.Parse(strArr[0]);
			m_MinLevel = int.Parse(strArr[1]);
			m_AttrIDList.Add(int.Parse(strArr[2]));
			m_AttrValueList.Add(int.Parse(strArr[3]));
			m_AttrIDList.Add(int.Parse(strArr[4]));
			m_AttrValueList.Add(int.Parse(strArr[5]));
			m_AttrIDList.Add(int.Parse(strArr[6]));
			m_AttrValueList.Add(int.Parse(strArr[7]));
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init()
		{
			// Repeats the eager column layout from column 1 on; both must change together.
			string[] strArr = dataRow.Split('\t');
			m_MinLevel = int.Parse(strArr[1]);
			m_AttrIDList.Add(int.Parse(strArr[2]));
			m_AttrValueList.Add(int.Parse(strArr[3]));
			m_AttrIDList.Add(int.Parse(strArr[4]));
			m_AttrValueList.Add(int.Parse(strArr[5]));
			m_AttrIDList.Add(int.Parse(strArr[6]));
			m_AttrValueList.Add(int.Parse(strArr[7]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSlotResonanceProvider : Garrevex.DataInstance<Tab_EquipSlotResonance>
	{
	}
}
