/*
 * Holds one row of a tab-separated equipment set stone table as typed fields, filled either at
 * once or on first use. Load receives the raw row. When DataProvider.IsDelayLoad is set, Load
 * keeps the text and parses only the leading id. Every getter except Id then calls Init on first
 * access to parse the remaining columns. Init and the eager branch of Load read the same column
 * positions, so a column change must be made in both.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Garrevex
{
	public class Tab_EquipSetStone : IDataUnit
	{
		/// <summary>
		/// Read without Init, so the id is available in delay mode before the rest of the row has
		/// been parsed.
		/// </summary>
		private int m_Id = 0;
		private int m_StoneType = 0;
		private int m_EquipType = 0;
		private int m_Level = 0;
		private int m_StoneName = 0;
		/// <summary>
		/// Paired with m_LevelUpItemCountList by index: columns 5 and 7 go here and columns 6 and 8
		/// go there. A row with 101, 3, 102, 1 in columns 5 to 8 gives ids [101, 102] and counts
		/// [3, 1].
		/// </summary>
		private List<int> m_LevelUpItemIdList = new List<int>();
		private List<int> m_LevelUpItemCountList = new List<int>();
		private int m_AttrAdd = 0;
		/// <summary>
		/// Paired by index with m_AttrValueList, filled from columns 10/11 and 12/13.
		/// </summary>
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();

		/// <summary>
		/// Set once all columns are parsed, by the eager branch of Load or by Init; while it is
		/// false, getters other than Id trigger Init.
		/// </summary>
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
		public int StoneName
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_StoneName;
			}
			set
			{
				m_StoneName = value;
			}
		}
		public List<int> LevelUpItemIdList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_LevelUpItemIdList;
			}
			set
			{
				m_LevelUpItemIdList = value;
			}
		}
		public List<int> LevelUpItemCountList
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_LevelUpItemCountList;
			}
			set
			{
				m_LevelUpItemCountList = value;
			}
		}
		public int AttrAdd
		{
			get
			{
				if ( !mIsInit )
				{
					Init();
				}
				return m_AttrAdd;
			}
			set
			{
				m_AttrAdd = value;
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
				// The row is kept unparsed until a getter needs it. The id is the text before the
				// first tab; a row without a tab makes IndexOf return -1 and Substring throw.
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Eager path: a row with fewer than 14 columns throws IndexOutOfRangeException, and a
			// non-numeric cell throws FormatException from int.Parse.
			string[] strArr = dataRow.Split('\t');
			m_Id = int.Parse(strArr[0]);
			m_StoneType = int.Parse(strArr[1]);
			m_EquipType = int.Parse(strArr[2]);
			m_Level = int.Parse(strArr[3]);
			m_StoneName = int.Parse(strArr[4]);
			m_LevelUpItemIdList.Add(int.Parse(strArr[5]));
			m_LevelUpItemCountList.Add(int.Parse(strArr[6]));
			m_LevelUpItemIdList.Add(int.Parse(strArr[7]));
			m_LevelUpItemCountList.Add(int.Parse(strArr[8]));
			m_AttrAdd = int.Parse(strArr[9]);
			m_AttrIDList.Add(int.Parse(strArr[10]));
			m_AttrValueList.Add(int.Parse(strArr[11]));
			m_AttrIDList.Add(int.Parse(strArr[12]));
			m_AttrValueList.Add(int.Parse(strArr[13]));
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		/// <summary>
		/// Holds the raw row only between a delayed Load and the first Init.
		/// </summary>
		private string dataRow = string.Empty;
		private void Init()
		{
			// Column 0 is skipped because the delayed Load already parsed the id.
			string[] strArr = dataRow.Split('\t');
			m_StoneType = int.Parse(strArr[1]);
			m_EquipType = int.Parse(strArr[2]);
			m_Level = int.Parse(strArr[3]);
			m_StoneName = int.Parse(strArr[4]);
			// The lists are appended to, not replaced, so after one parse each list holds two
			// entries.
			m_LevelUpItemIdList.Add(int.Parse(strArr[5]));
			m_LevelUpItemCountList.Add(int.Parse(strArr[6]));
			m_LevelUpItemIdList.Add(int.Parse(strArr[7]));
			m_LevelUpItemCountList.Add(int.Parse(strArr[8]));
			m_AttrAdd = int.Parse(strArr[9]);
			m_AttrIDList.Add(int.Parse(strArr[10]));
			m_AttrValueList.Add(int.Parse(strArr[11]));
			m_AttrIDList.Add(int.Parse(strArr[12]));
			m_AttrValueList.Add(int.Parse(strArr[13]));
			mIsInit = true;
			// Clearing the row after parsing releases the text; mIsInit stops Init from running
			// again on the emptied string.
			dataRow = string.Empty;
		}
	}
	public class Tab_EquipSetStoneProvider : Garrevex.DataInstance<Tab_EquipSetStone>
	{
	}
}
