/*
 * Reads one tab-separated row holding a name, a count and fifty title IDs, and gives typed access
 * to them. Load either parses the whole row or, when DataProvider.IsDelayLoad is set, stores it
 * and parses only the leading ID. In that case the first read of Name, TitleNum or TitleIDList
 * makes Init parse columns 1 to 52 and discard the stored row. After a completed parse, mIsInit
 * makes getters skip Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TitleClass : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; } 
			set { m_ID = value; } 
		}
		
		private string m_Name;
		public string Name
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// Parsed from column 2 on its own. Neither Load nor Init compares it with the number of
		/// entries in TitleIDList.
		/// </summary>
		private int m_TitleNum;
		public int TitleNum
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_TitleNum;
			}
			set
			{
				m_TitleNum = value;
			}
		}

		/// <summary>
		/// Index k of this list comes from column k+3, so index 0 is column 3 and index 49 is
		/// column 52. After parsing it holds 50 entries, one for every column whatever its value.
		/// </summary>
		public List<int> TitleIDList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_TitleIDList;
			} 
			set 
			{ 
				m_TitleIDList = value;
			} 
		}

		/// <summary>
		/// Starts empty, and Load and Init only append to it. It changes size only by those appends
		/// or by the setter replacing it.
		/// </summary>
		List<int> m_TitleIDList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		public void Load(string dataRow)
		{
			// The delayed branch parses just the text before the first tab. A row without a tab
			// throws from Substring, because IndexOf returns -1.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Each of the fifty list columns must hold an integer. int.Parse throws
			// FormatException on empty text, so a 53-column row with blank trailing cells fails
			// rather than giving a shorter list.
			string[] str = dataRow.Split('\t');
			m_ID = int.Parse(str[0]);
			m_Name = str[1];
			m_TitleNum = int.Parse(str[2]);
			m_TitleIDList.Add(int.Parse(str[3]));
			m_TitleIDList.Add(int.Parse(str[4]));
			m_TitleIDList.Add(int.Parse(str[5]));
			m_TitleIDList.Add(int.Parse(str[6]));
			m_TitleIDList.Add(int.Parse(str[7]));
			m_TitleIDList.Add(int.Parse(str[8]));
			m_TitleIDList.Add(int.Parse(str[9]));
			m_TitleIDList.Add(int.Parse(str[10]));
			m_TitleIDList.Add(int.Parse(str[11]));
			m_TitleIDList.Add(int.Parse(str[12]));
			m_TitleIDList.Add(int.Parse(str[13]));
			m_TitleIDList.Add(int.Parse(str[14]));
			m_TitleIDList.Add(int.Parse(str[15]));
			m_TitleIDList.Add(int.Parse(str[16]));
			m_TitleIDList.Add(int.Parse(str[17]));
			m_TitleIDList.Add(int.Parse(str[18]));
			m_TitleIDList.Add(int.Parse(str[19]));
			m_TitleIDList.Add(int.Parse(str[20]));
			m_TitleIDList.Add(int.Parse(str[21]));
			m_TitleIDList.Add(int.Parse(str[22]));
			m_TitleIDList.Add(int.Parse(str[23]));
			m_TitleIDList.Add(int.Parse(str[24]));
			m_TitleIDList.Add(int.Parse(str[25]));
			m_TitleIDList.Add(int.Parse(str[26]));
			m_TitleIDList.Add(int.Parse(str[27]));
			m_TitleIDList.Add(int.Parse(str[28]));
			m_TitleIDList.Add(int.Parse(str[29]));
			m_TitleIDList.Add(int.Parse(str[30]));
			m_TitleIDList.Add(int.Parse(str[31]));
			m_TitleIDList.Add(int.Parse(str[32]));
			m_TitleIDList.Add(int.Parse(str[33]));
			m_TitleIDList.Add(int.Parse(str[34]));
			m_TitleIDList.Add(int.Parse(str[35]));
			m_TitleIDList.Add(int.Parse(str[36]));
			m_TitleIDList.Add(int.Parse(str[37]));
			m_TitleIDList.Add(int.Parse(str[38]));
			m_TitleIDList.Add(int.Parse(str[39]));
			m_TitleIDList.Add(int.Parse(str[40]));
			m_TitleIDList.Add(int.Parse(str[41]));
			m_TitleIDList.Add(int.Parse(str[42]));
			m_TitleIDList.Add(int.Parse(str[43]));
			m_TitleIDList.Add(int.Parse(str[44]));
			m_TitleIDList.Add(int.Parse(str[45]));
			m_TitleIDList.Add(int.Parse(str[46]));
			m_TitleIDList.Add(int.Parse(str[47]));
			m_TitleIDList.Add(int.Parse(str[48]));
			m_TitleIDList.Add(int.Parse(str[49]));
			m_TitleIDList.Add(int.Parse(str[50]));
			m_TitleIDList.Add(int.Parse(str[51]));
			m_TitleIDList.Add(int.Parse(str[52]));
			mIsInit = true;
		}
		/// <summary>
		/// Returns ID without calling Init, so looking up by ID never forces the full parse.
		/// </summary>
		public int GetId()
		{
			return ID;
		}
		/// <summary>
		/// Repeats the eager column mapping except column 0, which the delayed Load already read.
		/// </summary>
		private void Init()
		{
			if (mIsInit) return;
			string[] str = dataRow.Split('\t');
			m_Name = str[1];
			m_TitleNum = int.Parse(str[2]);
			m_TitleIDList.Add(int.Parse(str[3]));
			m_TitleIDList.Add(int.Parse(str[4]));
			m_TitleIDList.Add(int.Parse(str[5]));
			m_TitleIDList.Add(int.Parse(str[6]));
			m_TitleIDList.Add(int.Parse(str[7]));
			m_TitleIDList.Add(int.Parse(str[8]));
			m_TitleIDList.Add(int.Parse(str[9]));
			m_TitleIDList.Add(int.Parse(str[10]));
			m_TitleIDList.Add(int.Parse(str[11]));
			m_TitleIDList.Add(int.Parse(str[12]));
			m_TitleIDList.Add(int.Parse(str[13]));
			m_TitleIDList.Add(int.Parse(str[14]));
			m_TitleIDList.Add(int.Parse(str[15]));
			m_TitleIDList.Add(int.Parse(str[16]));
			m_TitleIDList.Add(int.Parse(str[17]));
			m_TitleIDList.Add(int.Parse(str[18]));
			m_TitleIDList.Add(int.Parse(str[19]));
			m_TitleIDList.Add(int.Parse(str[20]));
			m_TitleIDList.Add(int.Parse(str[21]));
			m_TitleIDList.Add(int.Parse(str[22]));
			m_TitleIDList.Add(int.Parse(str[23]));
			m_TitleIDList.Add(int.Parse(str[24]));
			m_TitleIDList.Add(int.Parse(str[25]));
			m_TitleIDList.Add(int.Parse(str[26]));
			m_TitleIDList.Add(int.Parse(str[27]));
			m_TitleIDList.Add(int.Parse(str[28]));
			m_TitleIDList.Add(int.Parse(str[29]));
			m_TitleIDList.Add(int.Parse(str[30]));
			m_TitleIDList.Add(int.Parse(str[31]));
			m_TitleIDList.Add(int.Parse(str[32]));
			m_TitleIDList.Add(int.Parse(str[33]));
			m_TitleIDList.Add(int.Parse(str[34]));
			m_TitleIDList.Add(int.Parse(str[35]));
			m_TitleIDList.Add(int.Parse(str[36]));
			m_TitleIDList.Add(int.Parse(str[37]));
			m_TitleIDList.Add(int.Parse(str[38]));
			m_TitleIDList.Add(int.Parse(str[39]));
			m_TitleIDList.Add(int.Parse(str[40]));
			m_TitleIDList.Add(int.Parse(str[41]));
			m_TitleIDList.Add(int.Parse(str[42]));
			m_TitleIDList.Add(int.Parse(str[43]));
			m_TitleIDList.Add(int.Parse(str[44]));
			m_TitleIDList.Add(int.Parse(str[45]));
			m_TitleIDList.Add(int.Parse(str[46]));
			m_TitleIDList.Add(int.Parse(str[47]));
			m_TitleIDList.Add(int.Parse(str[48]));
			m_TitleIDList.Add(int.Parse(str[49]));
			m_TitleIDList.Add(int.Parse(str[50]));
			m_TitleIDList.Add(int.Parse(str[51]));
			m_TitleIDList.Add(int.Parse(str[52]));
			// Once this flag is set, getters skip Init, so the emptied dataRow below is never
			// split again.
			mIsInit = true;
			dataRow = string.Empty;
		}
	}

	public class Tab_TitleClassProvider : DataInstance<Tab_TitleClass>
	{
	}
}
