/*
 * Holds one row of a three-column tab-separated slot attribute table: ID, Rate and Quality. When
 * DataProvider.IsDelayLoad is set, Rate and Quality are parsed lazily on first read.
 */
using UnityEngine;
using System;

namespace Garrevex
{
	public class Tab_EquipSlotAttr : IDataUnit
	{
		private int m_ID = 0;
		private int m_Rate = 0;
		private int m_Quality = 0;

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
		public int Rate
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_Rate;
			}
			set
			{
				m_Rate = value;
			}
		}
		public int Quality
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}
		public void Load(string dataRow)
		{
			if ( DataProvider.IsDelayLoad )
			{
				this.dataRow = dataRow;
				// Parses only the ID; the row is held for Init, and a row with no tab throws in
				// Substring.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 3 columns; any extra columns are ignored.
			string[] strArr = dataRow.Split('\t');
			m_ID = int.Parse(strArr[0]);
			m_Rate = int.Parse(strArr[1]);
			m_Quality = int.Parse(strArr[2]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init()
		{
			string[] strArr = dataRow.Split('\t');
			m_Rate = int.Parse(strArr[1]);
			m_Quality = int.Parse(strArr[2]);
			mIsInit = true;
			// Drops the stored row once it has been parsed.
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSlotAttrProvider : Garrevex.DataInstance<Tab_EquipSlotAttr>
	{
	}
}
