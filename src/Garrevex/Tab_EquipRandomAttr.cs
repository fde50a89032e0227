/*
 * Holds one tab-separated row of 77 columns: an Id, a Type, and then 25 triples that fill three
 * parallel lists of drop type, item id and drop rate. Load parses everything at once or, when
 * DataProvider.IsDelayLoad is set, keeps the text and parses only the Id. The first read of any
 * property other than Id calls Init, which parses columns 1 to 76 from the stored row, marks the
 * record initialized and discards the text. Callers read the same index from all three lists to
 * get one triple.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_EquipRandomAttr : IDataUnit
	{
		private int m_Id;
		private int m_Type;
		/// <summary>
		/// Entry k of this list, of m_ItemID_List and of m_ItemDropRate_List comes from columns 2 +
		/// 3k, 3 + 3k and 4 + 3k; for k = 3 those are columns 11, 12 and 13.
		/// </summary>
		private System.Collections.Generic.List<int> m_DropType_List = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_ItemID_List = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_ItemDropRate_List = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Guards the lazy parse; it is set true at the end of both the eager path of Load and
		/// Init.
		/// </summary>
		private bool mIsInit;
		public int Id
		{
			// Reads the field directly, without Init, because Load parses the Id whichever mode is
			// active.
			get { return m_Id; }
			set { m_Id = value; } 
		}
		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Type;
			}
			// In delay mode, a Type written before any getter runs is replaced when Init parses
			// column 1.
			set
			{
				m_Type = value;
			}
		}

		public System.Collections.Generic.List<int> DropType_List
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DropType_List;
			}
			// If the list is replaced before Init runs in delay mode, Init appends its 25 values
			// onto the new list.
			set
			{
				m_DropType_List = value;
			}
		}

		public System.Collections.Generic.List<int> ItemID_List
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemID_List;
			}
			set
			{
				m_ItemID_List = value;
			}
		}

		public System.Collections.Generic.List<int> ItemDropRate_List
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemDropRate_List;
			}
			set
			{
				m_ItemDropRate_List = value;
			}
		}

		/// <summary>
		/// Raw row text, kept only from a delay-mode Load until Init; empty in eager mode and after
		/// Init.
		/// </summary>
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed, so "305\t2\t..." gives Id 305;
				// with no tab, IndexOf returns -1 and Substring throws
				// ArgumentOutOfRangeException.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Split keeps empty fields, so each of the 77 columns must hold an integer; an
				// empty or missing column throws, and columns past index 76 are ignored.
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_Type = int.Parse(param[1]);
				// Triples are appended in column order, so each of the three lists ends this load
				// with 25 entries.
				m_DropType_List.Add(int.Parse(param[2]));
				m_ItemID_List.Add(int.Parse(param[3]));
				m_ItemDropRate_List.Add(int.Parse(param[4]));
				m_DropType_List.Add(int.Parse(param[5]));
				m_ItemID_List.Add(int.Parse(param[6]));
				m_ItemDropRate_List.Add(int.Parse(param[7]));
				m_DropType_List.Add(int.Parse(param[8]));
				m_ItemID_List.Add(int.Parse(param[9]));
				m_ItemDropRate_List.Add(int.Parse(param[10]));
				m_DropType_List.Add(int.Parse(param[11]));
				m_ItemID_List.Add(int.Parse(param[12]));
				m_ItemDropRate_List.Add(int.Parse(param[13]));
				m_DropType_List.Add(int.Parse(param[14]));
				m_ItemID_List.Add(int.Parse(param[15]));
				m_ItemDropRate_List.Add(int.Parse(param[16]));
				m_DropType_List.Add(int.Parse(param[17]));
				m_ItemID_List.Add(int.Parse(param[18]));
				m_ItemDropRate_List.Add(int.Parse(param[19]));
				m_DropType_List.Add(int.Parse(param[20]));
				m_ItemID_List.Add(int.Parse(param[21]));
				m_ItemDropRate_List.Add(int.Parse(param[22]));
				m_DropType_List.Add(int.Parse(param[23]));
				m_ItemID_List.Add(int.Parse(param[24]));
				m_ItemDropRate_List.Add(int.Parse(param[25]));
				m_DropType_List.Add(int.Parse(param[26]));
				m_ItemID_List.Add(int.Parse(param[27]));
				m_ItemDropRate_List.Add(int.Parse(param[28]));
				m_DropType_List.Add(int.Parse(param[29]));
				m_ItemID_List.Add(int.Parse(param[30]));
				m_ItemDropRate_List.Add(int.Parse(param[31]));
				m_DropType_List.Add(int.Parse(param[32]));
				m_ItemID_List.Add(int.Parse(param[33]));
				m_ItemDropRate_List.Add(int.Parse(param[34]));
				m_DropType_List.Add(int.Parse(param[35]));
				m_ItemID_List.Add(int.Parse(param[36]));
				m_ItemDropRate_List.Add(int.Parse(param[37]));
				m_DropType_List.Add(int.Parse(param[38]));
				m_ItemID_List.Add(int.Parse(param[39]));
				m_ItemDropRate_List.Add(int.Parse(param[40]));
				m_DropType_List.Add(int.Parse(param[41]));
				m_ItemID_List.Add(int.Parse(param[42]));
				m_ItemDropRate_List.Add(int.Parse(param[43]));
				m_DropType_List.Add(int.Parse(param[44]));
				m_ItemID_List.Add(int.Parse(param[45]));
				m_ItemDropRate_List.Add(int.Parse(param[46]));
				m_DropType_List.Add(int.Parse(param[47]));
				m_ItemID_List.Add(int.Parse(param[48]));
				m_ItemDropRate_List.Add(int.Parse(param[49]));
				m_DropType_List.Add(int.Parse(param[50]));
				m_ItemID_List.Add(int.Parse(param[51]));
				m_ItemDropRate_List.Add(int.Parse(param[52]));
				// Triple k = 17 starts here, at column 2 + 3 × 17 = 53.
				m_DropType_List.Add(int.Parse(param[53]));
				m_ItemID_List.Add(int.Parse(param[54]));
				m_ItemDropRate_List.Add(int.Parse(param[55]));
				m_DropType_List.Add(int.Parse(param[56]));
				m_ItemID_List.Add(int.Parse(param[57]));
				m_ItemDropRate_List.Add(int.Parse(param[58]));
				m_DropType_List.Add(int.Parse(param[59]));
				m_ItemID_List.Add(int.Parse(param[60]));
				m_ItemDropRate_List.Add(int.Parse(param[61]));
				m_DropType_List.Add(int.Parse(param[62]));
				m_ItemID_List.Add(int.Parse(param[63]));
				m_ItemDropRate_List.Add(int.Parse(param[64]));
				m_DropType_List.Add(int.Parse(param[65]));
				m_ItemID_List.Add(int.Parse(param[66]));
				m_ItemDropRate_List.Add(int.Parse(param[67]));
				m_DropType_List.Add(int.Parse(param[68]));
				m_ItemID_List.Add(int.Parse(param[69]));
				m_ItemDropRate_List.Add(int.Parse(param[70]));
				m_DropType_List.Add(int.Parse(param[71]));
				m_ItemID_List.Add(int.Parse(param[72]));
				m_ItemDropRate_List.Add(int.Parse(param[73]));
				// The last triple, k = 24, ends at column 76, the highest index read.
				m_DropType_List.Add(int.Parse(param[74]));
				m_ItemID_List.Add(int.Parse(param[75]));
				m_ItemDropRate_List.Add(int.Parse(param[76]));
				// Reached only after every column has parsed, so an exception above leaves mIsInit
				// false.
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		void Init()
		{
			// Splits the stored row again; column 0 is skipped because m_Id is already set.
			string[] param = dataRow.Split('\t');
				m_Type = int.Parse(param[1]);
				m_DropType_List.Add(int.Parse(param[2]));
				m_ItemID_List.Add(int.Parse(param[3]));
				m_ItemDropRate_List.Add(int.Parse(param[4]));
				m_DropType_List.Add(int.Parse(param[5]));
				m_ItemID_List.Add(int.Parse(param[6]));
				m_ItemDropRate_List.Add(int.Parse(param[7]));
				m_DropType_List.Add(int.Parse(param[8]));
				m_ItemID_List.Add(int.Parse(param[9]));
				m_ItemDropRate_List.Add(int.Parse(param[10]));
				m_DropType_List.Add(int.Parse(param[11]));
				m_ItemID_List.Add(int.Parse(param[12]));
				m_ItemDropRate_List.Add(int.Parse(param[13]));
				m_DropType_List.Add(int.Parse(param[14]));
				m_ItemID_List.Add(int.Parse(param[15]));
				m_ItemDropRate_List.Add(int.Parse(param[16]));
				m_DropType_List.Add(int.Parse(param[17]));
				m_ItemID_List.Add(int.Parse(param[18]));
				m_ItemDropRate_List.Add(int.Parse(param[19]));
				m_DropType_List.Add(int.Parse(param[20]));
				m_ItemID_List.Add(int.Parse(param[21]));
				m_ItemDropRate_List.Add(int.Parse(param[22]));
				m_DropType_List.Add(int.Parse(param[23]));
				m_ItemID_List.Add(int.Parse(param[24]));
				m_ItemDropRate_List.Add(int.Parse(param[25]));
				m_DropType_List.Add(int.Parse(param[26]));
				m_ItemID_List.Add(int.Parse(param[27]));
				m_ItemDropRate_List.Add(int.Parse(param[28]));
				m_DropType_List.Add(int.Parse(param[29]));
				m_ItemID_List.Add(int.Parse(param[30]));
				m_ItemDropRate_List.Add(int.Parse(param[31]));
				// Same triple layout as Load: here k = 10, covering columns 32 to 34.
				m_DropType_List.Add(int.Parse(param[32]));
				m_ItemID_List.Add(int.Parse(param[33]));
				m_ItemDropRate_List.Add(int.Parse(param[34]));
				m_DropType_List.Add(int.Parse(param[35]));
				m_ItemID_List.Add(int.Parse(param[36]));
				m_ItemDropRate_List.Add(int.Parse(param[37]));
				m_DropType_List.Add(int.Parse(param[38]));
				m_ItemID_List.Add(int.Parse(param[39]));
				m_ItemDropRate_List.Add(int.Parse(param[40]));
				m_DropType_List.Add(int.Parse(param[41]));
				m_ItemID_List.Add(int.Parse(param[42]));
				m_ItemDropRate_List.Add(int.Parse(param[43]));
				m_DropType_List.Add(int.Parse(param[44]));
				m_ItemID_List.Add(int.Parse(param[45]));
				m_ItemDropRate_List.Add(int.Parse(param[46]));
				m_DropType_List.Add(int.Parse(param[47]));
				m_ItemID_List.Add(int.Parse(param[48]));
				m_ItemDropRate_List.Add(int.Parse(param[49]));
				m_DropType_List.Add(int.Parse(param[50]));
				m_ItemID_List.Add(int.Parse(param[51]));
				m_ItemDropRate_List.Add(int.Parse(param[52]));
				m_DropType_List.Add(int.Parse(param[53]));
				m_ItemID_List.Add(int.Parse(param[54]));
				m_ItemDropRate_List.Add(int.Parse(param[55]));
				m_DropType_List.Add(int.Parse(param[56]));
				m_ItemID_List.Add(int.Parse(param[57]));
				m_ItemDropRate_List.Add(int.Parse(param[58]));
				m_DropType_List.Add(int.Parse(param[59]));
				m_ItemID_List.Add(int.Parse(param[60]));
				m_ItemDropRate_List.Add(int.Parse(param[61]));
				m_DropType_List.Add(int.Parse(param[62]));
				m_ItemID_List.Add(int.Parse(param[63]));
				m_ItemDropRate_List.Add(int.Parse(param[64]));
				m_DropType_List.Add(int.Parse(param[65]));
				m_ItemID_List.Add(int.Parse(param[66]));
				m_ItemDropRate_List.Add(int.Parse(param[67]));
				m_DropType_List.Add(int.Parse(param[68]));
				m_ItemID_List.Add(int.Parse(param[69]));
				m_ItemDropRate_List.Add(int.Parse(param[70]));
				m_DropType_List.Add(int.Parse(param[71]));
				m_ItemID_List.Add(int.Parse(param[72]));
				m_ItemDropRate_List.Add(int.Parse(param[73]));
				// Column 76 is the last one read, so the stored row needs at least 77 fields or
				// Init throws on the first property read.
				m_DropType_List.Add(int.Parse(param[74]));
				m_ItemID_List.Add(int.Parse(param[75]));
				m_ItemDropRate_List.Add(int.Parse(param[76]));
			mIsInit = true;
			// With mIsInit now true no getter calls Init again, so the text is no longer needed.
			dataRow = string.Empty;
		}
	}
}
