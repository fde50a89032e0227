/*
 * Holds one row of a tab-separated equipment source table, 21 columns in all. The row gives a low
 * and high bound, six quality percentages and six low/high quality ranges. Load parses everything
 * at once. Under DataProvider.IsDelayLoad it keeps the row and parses only the id, so Init fills
 * the rest on the first read of any getter other than Id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Garrevex
{
	public class Tab_EquipSource : IDataUnit
	{
		private int m_Id = 0;
		private int m_Low = 0;
		private int m_High = 0;
		/// <summary>
		/// Holds six entries from columns 3 to 8, in column order.
		/// </summary>
		private List<int> m_QualityPercentList = new List<int>();
		/// <summary>
		/// Index-paired with m_QualityHighList: columns 9, 11, …, 19 go here and columns 10, 12, …,
		/// 20 go there, six pairs in all. For example, cells 1, 5, 6, 10 in columns 9 to 12 give
		/// lows [1, 6] and highs [5, 10] as the first two pairs.
		/// </summary>
		private List<int> m_QualityLowList = new List<int>();
		private List<int> m_QualityHighList = new List<int>();

		private bool mIsInit = false;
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
		public int Low
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_Low;
			}
			set
			{
				m_Low = value;
			}
		}
		public int High
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_High;
			}
			set
			{
				m_High = value;
			}
		}
		public List<int> QualityPercentList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_QualityPercentList;
			}
			set
			{
				m_QualityPercentList = value;
			}
		}
		public List<int> QualityLowList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_QualityLowList;
			}
			set
			{
				m_QualityLowList = value;
			}
		}
		public List<int> QualityHighList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_QualityHighList;
			}
			set
			{
				m_QualityHighList = value;
			}
		}
		public void Load(string dataRow)
		{
			if ( DataProvider.IsDelayLoad )
			{
				this.dataRow = dataRow;
				// Only the id before the first tab is parsed; a row without a tab throws in
				// Substring.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// A row needs at least 21 columns; a shorter one throws IndexOutOfRangeException.
			string[] strArr = dataRow.Split('\t');
			m_Id = int.Parse(strArr[0]);
			m_Low = int.Parse(strArr[1]);
			m_High = int.Parse(strArr[2]);
			m_QualityPercentList.Add(int.Parse(strArr[3]));
			m_QualityPercentList.Add(int.Parse(strArr[4]));
			m_QualityPercentList.Add(int.Parse(strArr[5]));
			m_QualityPercentList.Add(int.Parse(strArr[6]));
			m_QualityPercentList.Add(int.Parse(strArr[7]));
			m_QualityPercentList.Add(int.Parse(strArr[8]));
			// Low and high alternate from here on, so each list gets six entries.
			m_QualityLowList.Add(int.Parse(strArr[9]));
			m_QualityHighList.Add(int.Parse(strArr[10]));
			m_QualityLowList.Add(int.Parse(strArr[11]));
			m_QualityHighList.Add(int.Parse(strArr[12]));
			m_QualityLowList.Add(int.Parse(strArr[13]));
			m_QualityHighList.Add(int.Parse(strArr[14]));
			m_QualityLowList.Add(int.Parse(strArr[15]));
			m_QualityHighList.Add(int.Parse(strArr[16]));
			m_QualityLowList.Add(int.Parse(strArr[17]));
			m_QualityHighList.Add(int.Parse(strArr[18]));
			m_QualityLowList.Add(int.Parse(strArr[19]));
			m_QualityHighList.Add(int.Parse(strArr[20]));
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		private string dataRow = string.Empty;
		private void Init()
		{
			// Mirrors the eager branch from column 1; the two must stay in step.
			string[] strArr = dataRow.Split('\t');
			m_Low = int.Parse(strArr[1]);
			m_High = int.Parse(strArr[2]);
			m_QualityPercentList.Add(int.Parse(strArr[3]));
			m_QualityPercentList.Add(int.Parse(strArr[4]));
			m_QualityPercentList.Add(int.Parse(strArr[5]));
			m_QualityPercentList.Add(int.Parse(strArr[6]));
			m_QualityPercentList.Add(int.Parse(strArr[7]));
			m_QualityPercentList.Add(int.Parse(strArr[8]));
			m_QualityLowList.Add(int.Parse(strArr[9]));
			m_QualityHighList.Add(int.Parse(strArr[10]));
			m_QualityLowList.Add(int.Parse(strArr[11]));
			m_QualityHighList.Add(int.Parse(strArr[12]));
			m_QualityLowList.Add(int.Parse(strArr[13]));
			m_QualityHighList.Add(int.Parse(strArr[14]));
			m_QualityLowList.Add(int.Parse(strArr[15]));
			m_QualityHighList.Add(int.Parse(strArr[16]));
			m_QualityLowList.Add(int.Parse(strArr[17]));
			m_QualityHighList.Add(int.Parse(strArr[18]));
			m_QualityLowList.Add(int.Parse(strArr[19]));
			m_QualityHighList.Add(int.Parse(strArr[20]));
			mIsInit = true;
			// Clears the stored row; mIsInit keeps Init from parsing the empty string.
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSourceProvider : Garrevex.DataInstance<Tab_EquipSource>
	{
	}
}
