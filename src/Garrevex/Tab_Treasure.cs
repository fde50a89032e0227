/*
 * Converts one tab-separated row of at least 18 columns into the numeric and text fields of a
 * treasure entry, including a three-value cost list. Load parses everything immediately or, with
 * DataProvider.IsDelayLoad set, saves the row and reads only the leading Id. In that case the
 * first read of any other property triggers Init, which parses columns 1 to 17 and clears the
 * saved row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_Treasure : IDataUnit
	{
		/// <summary>
		/// Spelled Id here, and GetId reads it directly. Both Load paths fill it, so it never waits
		/// for Init.
		/// </summary>
		private int m_Id;
		public int Id
		{
			get { return m_Id; } 
			set { m_Id = value; } 
		}
		
		private int m_CostItemID;
		public int CostItemID
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_CostItemID;
			}
			set
			{
				m_CostItemID = value;
			}
		}

		/// <summary>
		/// Filled from columns 2, 3 and 4 in that order, so CostNumList[0] is column 2 and
		/// CostNumList[2] is column 4. The single CostItemID comes from column 1, just before them.
		/// </summary>
		public List<int> CostNumList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_CostNumList;
			} 
			set 
			{ 
				m_CostNumList = value;
			} 
		}

		private int m_ItemPriceMoney;
		public int ItemPriceMoney
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_ItemPriceMoney;
			}
			set
			{
				m_ItemPriceMoney = value;
			}
		}

		private int m_ItemPrice;
		public int ItemPrice
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_ItemPrice;
			}
			set
			{
				m_ItemPrice = value;
			}
		}

		private int m_FreeCd;
		public int FreeCd
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_FreeCd;
			}
			set
			{
				m_FreeCd = value;
			}
		}

		private int m_ShowBigItem;
		public int ShowBigItem
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_ShowBigItem;
			}
			set
			{
				m_ShowBigItem = value;
			}
		}

		private int m_BroadcastBig;
		public int BroadcastBig
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_BroadcastBig;
			}
			set
			{
				m_BroadcastBig = value;
			}
		}

		/// <summary>
		/// ShowItem is the one column stored as raw text. Every other column goes through
		/// int.Parse, so this is the only one that can be empty without an exception.
		/// </summary>
		private string m_ShowItem;
		public string ShowItem
		{
			get
			{ 
				if (!mIsInit) { Init(); }
				return m_ShowItem;
			}
			set
			{
				m_ShowItem = value;
			}
		}

		private int m_RecordNum;
		public int RecordNum
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_RecordNum;
			}
			set
			{
				m_RecordNum = value;
			}
		}

		private int m_RecordNormal;
		public int RecordNormal
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_RecordNormal;
			}
			set
			{
				m_RecordNormal = value;
			}
		}

		private int m_SaleId;
		public int SaleId
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_SaleId;
			}
			set
			{
				m_SaleId = value;
			}
		}

		private int m_CountNum;
		public int CountNum
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_CountNum;
			}
			set
			{
				m_CountNum = value;
			}
		}

		private int m_Blessing;
		public int Blessing
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Blessing;
			}
			set
			{
				m_Blessing = value;
			}
		}

		private int m_Score;
		public int Score
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_Score;
			}
			set
			{
				m_Score = value;
			}
		}

		private int m_BroadcastLink;
		public int BroadcastLink
		{
			get
			{
				if (!mIsInit) { Init(); }
				return m_BroadcastLink;
			}
			set
			{
				m_BroadcastLink = value;
			}
		}

		/// <summary>
		/// Starts empty and is only appended to. Each eager Load adds three entries to whatever it
		/// already holds.
		/// </summary>
		List<int> m_CostNumList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		public void Load(string dataRow)
		{
			// On this branch only the text before the first tab is checked. Malformed later
			// columns show up only when Init runs on the first property read.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Positions are fixed. Fewer than 18 columns gives IndexOutOfRangeException, and a
			// number outside the int range makes int.Parse throw OverflowException.
			string[] str = dataRow.Split('\t');
			m_Id = int.Parse(str[0]);
			m_CostItemID= int.Parse(str[1]);
			m_CostNumList.Add(int.Parse(str[2]));
			m_CostNumList.Add(int.Parse(str[3]));
			m_CostNumList.Add(int.Parse(str[4]));
			m_ItemPriceMoney = int.Parse(str[5]);
			m_ItemPrice = int.Parse(str[6]);
			m_FreeCd = int.Parse(str[7]);
			m_ShowBigItem = int.Parse(str[8]);
			m_BroadcastBig = int.Parse(str[9]);
			m_ShowItem = str[10];
			m_RecordNum = int.Parse(str[11]);
			m_RecordNormal = int.Parse(str[12]);
			m_SaleId = int.Parse(str[13]);
			m_CountNum = int.Parse(str[14]);
			m_Blessing = int.Parse(str[15]);
			m_Score = int.Parse(str[16]);
			m_BroadcastLink = int.Parse(str[17]);
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		/// <summary>
		/// Returns early once mIsInit is set by the eager Load or an earlier completed Init.
		/// Otherwise it repeats the eager column mapping so both paths produce the same fields.
		/// </summary>
		private void Init()
		{
			if (mIsInit) return;
			string[] str = dataRow.Split('\t');
			m_CostItemID= int.Parse(str[1]);
			m_CostNumList.Add(int.Parse(str[2]));
			m_CostNumList.Add(int.Parse(str[3]));
			m_CostNumList.Add(int.Parse(str[4]));
			m_ItemPriceMoney = int.Parse(str[5]);
			m_ItemPrice = int.Parse(str[6]);
			m_FreeCd = int.Parse(str[7]);
			m_ShowBigItem = int.Parse(str[8]);
			m_BroadcastBig = int.Parse(str[9]);
			m_ShowItem = str[10];
			m_RecordNum = int.Parse(str[11]);
			m_RecordNormal = int.Parse(str[12]);
			m_SaleId = int.Parse(str[13]);
			m_CountNum = int.Parse(str[14]);
			m_Blessing = int.Parse(str[15]);
			m_Score = int.Parse(str[16]);
			m_BroadcastLink = int.Parse(str[17]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}

	public class Tab_TreasureProvider : DataInstance<Tab_Treasure>
	{
	}
}
