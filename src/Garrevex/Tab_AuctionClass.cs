/*
 * Holds one row of a tab-separated auction-class table: an ID, a name, a rarity flag and 36
 * integer type entries. Load parses all 39 columns at once unless DataProvider.IsDelayLoad is set.
 * In that case it keeps the row and parses only the ID, and the first read of Name, IsRare or
 * TypeList calls Init, which parses the same columns and drops the row. Id can be read at any time
 * without parsing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_AuctionClass : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		/// <summary>
		/// True when column 2 reads TRUE in any letter case; any other text, including an empty
		/// cell, gives false.
		/// </summary>
		private bool m_IsRare;
		/// <summary>
		/// Filled from columns 3 through 38 in order, so one parse gives 36 entries and TypeList[k]
		/// is column 3 + k; for example, TypeList[10] is column 13.
		/// </summary>
		private List<int> m_TypeList = new List<int>();
		private string dataRow = string.Empty;
		private bool mIsInit = false;
		#region 基本属性
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		#endregion
		#region 基本属性
		public string Name
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		#endregion
		#region 基本属性
		public bool IsRare
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_IsRare;
			}
			set
			{
				m_IsRare = value;
			}
		}
		#endregion
		public List<int> TypeList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_TypeList;
			}
			set
			{
				m_TypeList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				// The this. prefix is needed because the parameter shares the field's name; the ID
				// comes from the text before the first tab, and a row with no tab makes Substring
				// throw ArgumentOutOfRangeException.
				this.dataRow = dataRow;
				//读取ID
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				// mIsInit stays false, so the getters parse the row later through Init.
				return;
			}

            // A row needs at least 39 columns, or values[38] throws IndexOutOfRangeException.
            // Every type cell must be an integer, because an empty one makes int.Parse throw
            // FormatException.
            string[] values = dataRow.Split('\t');
            this.m_ID = int.Parse(values[0]);
            this.m_Name = values[1];
            // ToUpper makes the comparison case-insensitive; Equals returns false for anything but
            // the exact word.
            this.m_IsRare = values[2].ToUpper().Equals("TRUE");
            // Appends to the list created by the field initializer, one cell per call in column
            // order.
            m_TypeList.Add(int.Parse(values[3]));
            m_TypeList.Add(int.Parse(values[4]));
            m_TypeList.Add(int.Parse(values[5]));
            m_TypeList.Add(int.Parse(values[6]));
            m_TypeList.Add(int.Parse(values[7]));
            m_TypeList.Add(int.Parse(values[8]));
            m_TypeList.Add(int.Parse(values[9]));
            m_TypeList.Add(int.Parse(values[10]));
            m_TypeList.Add(int.Parse(values[11]));
            m_TypeList.Add(int.Parse(values[12]));
            m_TypeList.Add(int.Parse(values[13]));
            m_TypeList.Add(int.Parse(values[14]));
            m_TypeList.Add(int.Parse(values[15]));
            m_TypeList.Add(int.Parse(values[16]));
            m_TypeList.Add(int.Parse(values[17]));
            m_TypeList.Add(int.Parse(values[18]));
            m_TypeList.Add(int.Parse(values[19]));
            m_TypeList.Add(int.Parse(values[20]));
            m_TypeList.Add(int.Parse(values[21]));
            m_TypeList.Add(int.Parse(values[22]));
            m_TypeList.Add(int.Parse(values[23]));
            m_TypeList.Add(int.Parse(values[24]));
            m_TypeList.Add(int.Parse(values[25]));
            m_TypeList.Add(int.Parse(values[26]));
            m_TypeList.Add(int.Parse(values[27]));
            m_TypeList.Add(int.Parse(values[28]));
            m_TypeList.Add(int.Parse(values[29]));
            m_TypeList.Add(int.Parse(values[30]));
            m_TypeList.Add(int.Parse(values[31]));
            m_TypeList.Add(int.Parse(values[32]));
            m_TypeList.Add(int.Parse(values[33]));
            m_TypeList.Add(int.Parse(values[34]));
            m_TypeList.Add(int.Parse(values[35]));
            m_TypeList.Add(int.Parse(values[36]));
            m_TypeList.Add(int.Parse(values[37]));
            m_TypeList.Add(int.Parse(values[38]));

            // Marks the row parsed, so the getters never call Init on this path.
            mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Reads the row kept by Load's delayed path. Without a prior Load, the empty dataRow
			// splits into one element and values[1] throws IndexOutOfRangeException.
			string[] values = dataRow.Split('\t');
			this.m_Name = values[1];
			this.m_IsRare = values[2].ToUpper().Equals("TRUE");
			m_TypeList.Add(int.Parse(values[3]));
			m_TypeList.Add(int.Parse(values[4]));
			m_TypeList.Add(int.Parse(values[5]));
			m_TypeList.Add(int.Parse(values[6]));
			m_TypeList.Add(int.Parse(values[7]));
			m_TypeList.Add(int.Parse(values[8]));
			m_TypeList.Add(int.Parse(values[9]));
			m_TypeList.Add(int.Parse(values[10]));
			m_TypeList.Add(int.Parse(values[11]));
			m_TypeList.Add(int.Parse(values[12]));
			m_TypeList.Add(int.Parse(values[13]));
			m_TypeList.Add(int.Parse(values[14]));
			m_TypeList.Add(int.Parse(values[15]));
			m_TypeList.Add(int.Parse(values[16]));
			m_TypeList.Add(int.Parse(values[17]));
			m_TypeList.Add(int.Parse(values[18]));
			m_TypeList.Add(int.Parse(values[19]));
			m_TypeList.Add(int.Parse(values[20]));
			m_TypeList.Add(int.Parse(values[21]));
			m_TypeList.Add(int.Parse(values[22]));
			m_TypeList.Add(int.Parse(values[23]));
			m_TypeList.Add(int.Parse(values[24]));
			m_TypeList.Add(int.Parse(values[25]));
			m_TypeList.Add(int.Parse(values[26]));
			m_TypeList.Add(int.Parse(values[27]));
			m_TypeList.Add(int.Parse(values[28]));
			m_TypeList.Add(int.Parse(values[29]));
			m_TypeList.Add(int.Parse(values[30]));
			m_TypeList.Add(int.Parse(values[31]));
			m_TypeList.Add(int.Parse(values[32]));
			m_TypeList.Add(int.Parse(values[33]));
			m_TypeList.Add(int.Parse(values[34]));
			m_TypeList.Add(int.Parse(values[35]));
			m_TypeList.Add(int.Parse(values[36]));
			m_TypeList.Add(int.Parse(values[37]));
			m_TypeList.Add(int.Parse(values[38]));
			// Reached only if every parse above succeeds; otherwise the row is kept and the next
			// getter runs Init again.
			mIsInit = true;
			// Drops the raw text now that its values are in the fields.
			dataRow = string.Empty;
		}
	}
}
