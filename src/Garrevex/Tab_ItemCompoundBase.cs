/*
 * Parses one tab-separated text row into a record keyed by the integer in column 0. The record
 * holds four id/amount pairs, a result id and count, and several integer settings. Load parses
 * everything at once or, when DataProvider.IsDelayLoad is true, stores the row and parses only ID.
 * In delay mode, each other getter calls Init on first use, guarded by mIsInit.
 * Tab_ItemCompoundBaseProvider adds no members to DataInstance<Tab_ItemCompoundBase>.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ItemCompoundBase : IDataUnit
	{
		/// <summary>
		/// Returns the static DataInstance&lt;Tab_ItemCompoundBase&gt;.Instance property without
		/// adding logic.
		/// </summary>
		public static DataInstance<Tab_ItemCompoundBase> Instance
		{
			get { return DataInstance<Tab_ItemCompoundBase>.Instance; }
		}

		private int m_ID;
		private string m_Name;
		private int m_Type;
		/// <summary>
		/// RequireIDList[i] pairs with RequireNumList[i]; both receive four entries per parse.
		/// </summary>
		private List<int> m_RequireIDList = new List<int>();
		private List<int> m_RequireNumList = new List<int>();
		private int m_CompoundID;
		private int m_CompoundNum;
		private int m_Rate;
		private int m_CostType;
		private int m_CostValue;
		private int m_LevelVisible;
		private int m_StrIdManual;
		private int m_WuHunCostType;
		private int m_WuHunCostValue;
		/// <summary>
		/// Stays false until columns 1 to 19 are in the fields; setters do not change it.
		/// </summary>
		private bool mIsInit;
		public int ID
		{
			// ID never calls Init because Load sets it in both modes.
			get { return m_ID; }
			set { this.m_ID = value; }
		}
		public string Name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
			set { this.m_Name = value; }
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
			set { this.m_Type = value; }
		}
		public List<int> RequireIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RequireIDList;
			}
			set { this.m_RequireIDList = value; }
		}
		public List<int> RequireNumList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RequireNumList;
			}
			set { this.m_RequireNumList = value; }
		}
		public int CompoundID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CompoundID;
			}
			set { this.m_CompoundID = value; }
		}
		public int CompoundNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CompoundNum;
			}
			set { this.m_CompoundNum = value; }
		}
		public int Rate
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Rate;
			}
			set { this.m_Rate = value; }
		}
		public int CostType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostType;
			}
			set { this.m_CostType = value; }
		}
		public int CostValue
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostValue;
			}
			set { this.m_CostValue = value; }
		}
		public int LevelVisible
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LevelVisible;
			}
			set { this.m_LevelVisible = value; }
		}
		public int StrIdManual
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StrIdManual;
			}
			set { this.m_StrIdManual = value; }
		}
		public int WuHunCostType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WuHunCostType;
			}
			set { this.m_WuHunCostType = value; }
		}
		public int WuHunCostValue
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WuHunCostValue;
			}
			set { this.m_WuHunCostValue = value; }
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The key is the text before the first tab; a row with no tab makes Substring
				// throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			    return;
			}
			// The row needs at least 20 columns (indices 0 to 19). Every column except Name must
			// hold an integer or int.Parse throws.
			string[] a = dataRow.Split('\t');
			m_ID = int.Parse(a[0]);
			m_Name = a[1];
			m_Type = int.Parse(a[2]);
			// Pairs come from columns 3/4, 5/6, 7/8 and 9/10. For example, "501 3 502 1" in
			// columns 3 to 6 gives RequireIDList [501, 502, ...] and RequireNumList [3, 1, ...].
			m_RequireIDList.Add(int.Parse(a[3]));
			m_RequireNumList.Add(int.Parse(a[4]));
			m_RequireIDList.Add(int.Parse(a[5]));
			m_RequireNumList.Add(int.Parse(a[6]));
			m_RequireIDList.Add(int.Parse(a[7]));
			m_RequireNumList.Add(int.Parse(a[8]));
			m_RequireIDList.Add(int.Parse(a[9]));
			m_RequireNumList.Add(int.Parse(a[10]));
			// Columns 11 to 19 are single integers read after the four pairs.
			m_CompoundID = int.Parse(a[11]);
			m_CompoundNum = int.Parse(a[12]);
			m_Rate = int.Parse(a[13]);
			m_CostType = int.Parse(a[14]);
			m_CostValue = int.Parse(a[15]);
			m_LevelVisible = int.Parse(a[16]);
			m_StrIdManual = int.Parse(a[17]);
			m_WuHunCostType = int.Parse(a[18]);
			m_WuHunCostValue = int.Parse(a[19]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		    return ID;
		}
		
		private string dataRow = string.Empty;
		private void Init()
		{
			// Works only after a delayed Load has stored dataRow; on an empty row, a[1] throws.
			string[] a = dataRow.Split('\t');
			m_Name = a[1];
			m_Type = int.Parse(a[2]);
			m_RequireIDList.Add(int.Parse(a[3]));
			m_RequireNumList.Add(int.Parse(a[4]));
			m_RequireIDList.Add(int.Parse(a[5]));
			m_RequireNumList.Add(int.Parse(a[6]));
			m_RequireIDList.Add(int.Parse(a[7]));
			m_RequireNumList.Add(int.Parse(a[8]));
			m_RequireIDList.Add(int.Parse(a[9]));
			m_RequireNumList.Add(int.Parse(a[10]));
			m_CompoundID = int.Parse(a[11]);
			m_CompoundNum = int.Parse(a[12]);
			m_Rate = int.Parse(a[13]);
			m_CostType = int.Parse(a[14]);
			m_CostValue = int.Parse(a[15]);
			m_LevelVisible = int.Parse(a[16]);
			m_StrIdManual = int.Parse(a[17]);
			m_WuHunCostType = int.Parse(a[18]);
			m_WuHunCostValue = int.Parse(a[19]);
			mIsInit = true;
			// Frees the stored row; mIsInit stops any further Init call.
			dataRow = string.Empty;
		}
	} // end class Tab_ItemCompoundBase

	public class Tab_ItemCompoundBaseProvider : DataInstance<Tab_ItemCompoundBase>
	{
	} // end class Tab_ItemCompoundBaseProvider

} // end namespace Garrevex
