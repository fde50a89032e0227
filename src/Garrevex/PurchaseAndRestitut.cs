/*
 * Parses 37-column tab-separated rows into purchase-and-restitute records, with several
 * fixed-length lists. Load reads the ID from column 0 and, in eager mode, walks every other column
 * into scalars and lists with a running index. With DataProvider.IsDelayLoad on, Load stores the
 * row; the first read of any non-ID property calls Init, which repeats that walk from column 1 and
 * then clears the row. A column added or moved must be changed in Load and Init in the same
 * position, or every later field shifts by one cell.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_PurchaseAndRestitut : IDataUnit
	{
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Layout: 0 ID, 1 Type, 2–5 NameDesList, 6–9 ItemIDList, 10–13 UIModelIDList, 14 CostType,
		/// 15 CostNum, 16 RestituteNum, 17 RestituteTime, 18 TipSprite, 19 StrID, 20–25 ItemIdList,
		/// 26–27 BigItemList, 28–33 ItemNumList, 34–35 BigNumList, 36 Power.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			m_Type = int.Parse(datas[index++]);
			// These four cells are kept as raw strings, so empty cells still add empty entries and
			// the list always grows by four.
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			// ItemIDList, read from columns 6–9, is a separate field from ItemIdList, read from
			// columns 20–25. The two names differ only in letter case.
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_CostType = int.Parse(datas[index++]);
			m_CostNum = int.Parse(datas[index++]);
			m_RestituteNum = int.Parse(datas[index++]);
			m_RestituteTime = int.Parse(datas[index++]);
			// TipSprite is the only string scalar here; it is stored as the raw cell text.
			m_TipSprite = datas[index++];
			m_StrID = int.Parse(datas[index++]);
			// Six cells, so ItemIdList[0] comes from column 20 and ItemIdList[5] from column 25.
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_BigItemList.Add(int.Parse(datas[index++]));
			m_BigItemList.Add(int.Parse(datas[index++]));
			// Six cells, columns 28–33, the same count as ItemIdList. Index i of each list comes
			// from the i-th cell of its block.
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			// Two cells, columns 34–35, matching the two BigItemList cells in columns 26–27.
			m_BigNumList.Add(int.Parse(datas[index++]));
			m_BigNumList.Add(int.Parse(datas[index++]));
			m_Power = int.Parse(datas[index++]);

			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public int Type
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Type;
		    }

		    set
		    {
			    this.m_Type = value;
		    }
		}
		public List<string> NameDesList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_NameDesList;
		    }

		    set
		    {
			    this.m_NameDesList = value;
		    }
		}
		public List<int> ItemIDList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ItemIDList;
		    }

		    set
		    {
			    this.m_ItemIDList = value;
		    }
		}
		public List<int> UIModelIDList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_UIModelIDList;
		    }

		    set
		    {
			    this.m_UIModelIDList = value;
		    }
		}
		public int CostType
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CostType;
		    }

		    set
		    {
			    this.m_CostType = value;
		    }
		}
		public int CostNum
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CostNum;
		    }

		    set
		    {
			    this.m_CostNum = value;
		    }
		}
		public int RestituteNum
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RestituteNum;
		    }

		    set
		    {
			    this.m_RestituteNum = value;
		    }
		}
		public int RestituteTime
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RestituteTime;
		    }

		    set
		    {
			    this.m_RestituteTime = value;
		    }
		}
		public string TipSprite
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_TipSprite;
		    }

		    set
		    {
			    this.m_TipSprite = value;
		    }
		}
		public int StrID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_StrID;
		    }

		    set
		    {
			    this.m_StrID = value;
		    }
		}
		/// <summary>
		/// Like every list getter here, this returns the stored list and not a copy. Reading it
		/// triggers the deferred parse if it is still pending.
		/// </summary>
		public List<int> ItemIdList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ItemIdList;
		    }

		    set
		    {
			    this.m_ItemIdList = value;
		    }
		}
		public List<int> BigItemList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_BigItemList;
		    }

		    set
		    {
			    this.m_BigItemList = value;
		    }
		}
		public List<int> ItemNumList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ItemNumList;
		    }

		    set
		    {
			    this.m_ItemNumList = value;
		    }
		}
		public List<int> BigNumList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_BigNumList;
		    }

		    set
		    {
			    this.m_BigNumList = value;
		    }
		}
		public int Power
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Power;
		    }

		    set
		    {
			    this.m_Power = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			// Must mirror the eager sequence in Load field for field, starting after the ID
			// column.
			m_Type = int.Parse(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_NameDesList.Add(datas[index++]);
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_ItemIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_UIModelIDList.Add(int.Parse(datas[index++]));
			m_CostType = int.Parse(datas[index++]);
			m_CostNum = int.Parse(datas[index++]);
			m_RestituteNum = int.Parse(datas[index++]);
			m_RestituteTime = int.Parse(datas[index++]);
			m_TipSprite = datas[index++];
			m_StrID = int.Parse(datas[index++]);
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_ItemIdList.Add(int.Parse(datas[index++]));
			m_BigItemList.Add(int.Parse(datas[index++]));
			m_BigItemList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_ItemNumList.Add(int.Parse(datas[index++]));
			m_BigNumList.Add(int.Parse(datas[index++]));
			m_BigNumList.Add(int.Parse(datas[index++]));
			// Power is the last cell read, column 36; a row with fewer than 37 cells throws
			// IndexOutOfRangeException here or earlier.
			m_Power = int.Parse(datas[index++]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private int m_Type;
	    private List<string> m_NameDesList = new List<string>();
	    private List<int> m_ItemIDList = new List<int>();
	    private List<int> m_UIModelIDList = new List<int>();
	    private int m_CostType;
	    private int m_CostNum;
	    private int m_RestituteNum;
	    private int m_RestituteTime;
	    private string m_TipSprite;
	    private int m_StrID;
	    private List<int> m_ItemIdList = new List<int>();
	    private List<int> m_BigItemList = new List<int>();
	    private List<int> m_ItemNumList = new List<int>();
	    private List<int> m_BigNumList = new List<int>();
	    private int m_Power;

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		
	}

	public class Tab_PurchaseAndRestitutProvider : DataInstance<Tab_PurchaseAndRestitut>
	{
	}
}
