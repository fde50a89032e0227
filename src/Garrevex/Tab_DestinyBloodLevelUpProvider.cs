/*
 * Holds one row of a 14-column tab-separated table: an Id, a BreakThrough value, a single cost
 * item id and count, and five attribute id/value pairs. Load parses the row at once or, under
 * DataProvider.IsDelayLoad, stores it and parses only Id. The first read of any other property
 * then triggers Init, which fills the rest and clears the stored text.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_DestinyBloodLevelUp : IDataUnit
	{
		private int m_Id;
		private int m_BreakThrough;
		private int m_CostItemId;
		private int m_CostItemCount;
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private bool mIsInit = false;
		private string dataRow = string.Empty;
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
		public int BreakThrough
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_BreakThrough;
			}
			set
			{
				m_BreakThrough = value;
			}
		}
		public int CostItemId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CostItemId;
			}
			set
			{
				m_CostItemId = value;
			}
		}
		public int CostItemCount
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CostItemCount;
			}
			set
			{
				m_CostItemCount = value;
			}
		}
		public List<int> AttrIdList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_AttrIdList;
			}
			set
			{
				m_AttrIdList = value;
			}
		}
		public List<int> AttrValueList
		{
			get
			{
				if(!mIsInit)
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
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] tokens = dataRow.Split('	');
			m_Id = int.Parse(tokens[0]);
			m_BreakThrough = int.Parse(tokens[1]);
			m_CostItemId = int.Parse(tokens[2]);
			m_CostItemCount = int.Parse(tokens[3]);
			// Attribute pairs start at column 4: AttrIdList[k] is column 4 + 2k and
			// AttrValueList[k] is column 5 + 2k, so the last pair, k = 4, uses columns 12 and 13.
			m_AttrIdList.Add(int.Parse(tokens[4]));
			m_AttrValueList.Add(int.Parse(tokens[5]));
			m_AttrIdList.Add(int.Parse(tokens[6]));
			m_AttrValueList.Add(int.Parse(tokens[7]));
			m_AttrIdList.Add(int.Parse(tokens[8]));
			m_AttrValueList.Add(int.Parse(tokens[9]));
			m_AttrIdList.Add(int.Parse(tokens[10]));
			m_AttrValueList.Add(int.Parse(tokens[11]));
			m_AttrIdList.Add(int.Parse(tokens[12]));
			m_AttrValueList.Add(int.Parse(tokens[13]));
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		/// <summary>
		/// Called only from getters while mIsInit is false; it relies on dataRow still holding the
		/// row Load stored, and skips column 0 because Id is already set.
		/// </summary>
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_BreakThrough = int.Parse(tokens[1]);
			m_CostItemId = int.Parse(tokens[2]);
			m_CostItemCount = int.Parse(tokens[3]);
			m_AttrIdList.Add(int.Parse(tokens[4]));
			m_AttrValueList.Add(int.Parse(tokens[5]));
			m_AttrIdList.Add(int.Parse(tokens[6]));
			m_AttrValueList.Add(int.Parse(tokens[7]));
			m_AttrIdList.Add(int.Parse(tokens[8]));
			m_AttrValueList.Add(int.Parse(tokens[9]));
			m_AttrIdList.Add(int.Parse(tokens[10]));
			m_AttrValueList.Add(int.Parse(tokens[11]));
			m_AttrIdList.Add(int.Parse(tokens[12]));
			m_AttrValueList.Add(int.Parse(tokens[13]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Binds Tab_DestinyBloodLevelUp as the row type of DataInstance and adds no members.
	/// </summary>
	public class Tab_DestinyBloodLevelUpProvider : DataInstance<Tab_DestinyBloodLevelUp>
	{
	}
}
