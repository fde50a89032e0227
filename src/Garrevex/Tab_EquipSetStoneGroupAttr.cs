/*
 * Holds one row of a tab-separated stone group attribute table, parsed at once by Load or lazily
 * on first getter access when DataProvider.IsDelayLoad is set. In delayed mode Load stores the row
 * and parses only the id. Init later fills the other fields from the same column positions the
 * eager branch uses. Name is the only text column and is taken as is.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Garrevex
{
	public class Tab_EquipSetStoneGroupAttr : IDataUnit
	{
		private int m_Id = 0;
		private string m_Name = "";
		private int m_StoneType = 0;
		private int m_EquipType = 0;
		private int m_Quality = 0;
		private int m_Level = 0;
		/// <summary>
		/// Holds three ID/value pairs read from columns 6/7, 8/9 and 10/11; index i of this list
		/// belongs with index i of m_AttrValueList.
		/// </summary>
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();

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
		public string Name
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		public int StoneType
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_StoneType;
			}
			set
			{
				m_StoneType = value;
			}
		}
		public int EquipType
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_EquipType;
			}
			set
			{
				m_EquipType = value;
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
		public int Level
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_Level;
			}
			set
			{
				m_Level = value;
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
				// Only the id before the first tab is parsed here; a row with no tab throws in
				// Substring.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 12 columns. Missing columns throw IndexOutOfRangeException, and
			// non-numeric cells throw FormatException.
			string[] strArr = dataRow.Split('\t');
			m_Id = int.Parse(strArr[0]);
			// Kept as the raw cell text, so an empty cell gives an empty name rather than an
			// error.
			m_Name = strArr[1];
			m_StoneType = int.Parse(strArr[2]);
			m_EquipType = int.Parse(strArr[3]);
			m_Quality = int.Parse(strArr[4]);
			m_Level = int.Parse(strArr[5]);
			m_AttrIDList.Add(int.Parse(strArr[6]));
			m_AttrValueList.Add(int.Parse(strArr[7]));
			m_AttrIDList.Add(int.Parse(strArr[8]));
			m_AttrValueList.Add(int.Parse(strArr[9]));
			m_AttrIDList.Add(int.Parse(strArr[10]));
			m_AttrValueList.Add(int.Parse(strArr[11]));
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		private string dataRow = string.Empty;
		private void Init()
		{
			string[] strArr = dataRow.Split('\t');
			// Starts at column 1 because the id was parsed in Load; the name needs no conversion.
			m_Name = strArr[1];
			m_StoneType = int.Parse(strArr[2]);
			m_EquipType = int.Parse(strArr[3]);
			m_Quality = int.Parse(strArr[4]);
			m_Level = int.Parse(strArr[5]);
			m_AttrIDList.Add(int.Parse(strArr[6]));
			m_AttrValueList.Add(int.Parse(strArr[7]));
			m_AttrIDList.Add(int.Parse(strArr[8]));
			m_AttrValueList.Add(int.Parse(strArr[9]));
			m_AttrIDList.Add(int.Parse(strArr[10]));
			m_AttrValueList.Add(int.Parse(strArr[11]));
			mIsInit = true;
			// The row is discarded after parsing; mIsInit keeps Init from running again.
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSetStoneGroupAttrProvider : Garrevex.DataInstance<Tab_EquipSetStoneGroupAttr>
	{
	}
}
