/*
 * Holds one row of a tab-separated table: Id, ItemId and ItemCost in columns 0 to 2, then ten
 * attribute id and value pairs in columns 3 to 22. The pairs are split into two parallel lists, so
 * AttrIdList[i] goes with AttrValueList[i]. With DataProvider.IsDelayLoad set, Load parses only
 * the id. The first read of any other property runs Init, which fills the same fields from the
 * kept row.
 */
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_SoulPowerJieUp : IDataUnit
	{
		private int m_Id;
		public int Id
		{
			set
			{
				m_Id = value;
			}
			get
			{
				return m_Id;
			}
		}

		private int m_ItemId;
		public int ItemId
		{
			set
			{
				m_ItemId = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemId;
			}
		}

		private int m_ItemCost;
		public int ItemCost
		{
			set
			{
				m_ItemCost = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemCost;
			}
		}

		/// <summary>
		/// Getters return this list itself, not a copy, so changes made by callers stay on the row.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		public List<int> AttrIdList
		{
			set
			{
				m_AttrIdList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrIdList;
			}
		}

		private List<int> m_AttrValueList = new List<int>();
		public List<int> AttrValueList
		{
			set
			{
				m_AttrValueList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValueList;
			}
		}

		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the leading id is parsed, letting Id and GetId work without triggering
				// Init.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_Id = int.Parse(data[0]);
			m_ItemId = int.Parse(data[1]);
			m_ItemCost = int.Parse(data[2]);
			// Pair i comes from columns 3+2i and 4+2i; for example, pair 2 reads columns 7 and 8.
			// The row needs at least 23 columns, or indexing past the end throws.
			m_AttrIdList.Add(int.Parse(data[3]));
			m_AttrValueList.Add(int.Parse(data[4]));
			m_AttrIdList.Add(int.Parse(data[5]));
			m_AttrValueList.Add(int.Parse(data[6]));
			m_AttrIdList.Add(int.Parse(data[7]));
			m_AttrValueList.Add(int.Parse(data[8]));
			m_AttrIdList.Add(int.Parse(data[9]));
			m_AttrValueList.Add(int.Parse(data[10]));
			m_AttrIdList.Add(int.Parse(data[11]));
			m_AttrValueList.Add(int.Parse(data[12]));
			m_AttrIdList.Add(int.Parse(data[13]));
			m_AttrValueList.Add(int.Parse(data[14]));
			m_AttrIdList.Add(int.Parse(data[15]));
			m_AttrValueList.Add(int.Parse(data[16]));
			m_AttrIdList.Add(int.Parse(data[17]));
			m_AttrValueList.Add(int.Parse(data[18]));
			m_AttrIdList.Add(int.Parse(data[19]));
			m_AttrValueList.Add(int.Parse(data[20]));
			m_AttrIdList.Add(int.Parse(data[21]));
			m_AttrValueList.Add(int.Parse(data[22]));
			mIsInit = true;
		}
		public int GetId()
		{
			return this.Id;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_ItemId = int.Parse(data[1]);
			m_ItemCost = int.Parse(data[2]);
			m_AttrIdList.Add(int.Parse(data[3]));
			m_AttrValueList.Add(int.Parse(data[4]));
			m_AttrIdList.Add(int.Parse(data[5]));
			m_AttrValueList.Add(int.Parse(data[6]));
			m_AttrIdList.Add(int.Parse(data[7]));
			m_AttrValueList.Add(int.Parse(data[8]));
			m_AttrIdList.Add(int.Parse(data[9]));
			m_AttrValueList.Add(int.Parse(data[10]));
			m_AttrIdList.Add(int.Parse(data[11]));
			m_AttrValueList.Add(int.Parse(data[12]));
			m_AttrIdList.Add(int.Parse(data[13]));
			m_AttrValueList.Add(int.Parse(data[14]));
			m_AttrIdList.Add(int.Parse(data[15]));
			m_AttrValueList.Add(int.Parse(data[16]));
			m_AttrIdList.Add(int.Parse(data[17]));
			m_AttrValueList.Add(int.Parse(data[18]));
			m_AttrIdList.Add(int.Parse(data[19]));
			m_AttrValueList.Add(int.Parse(data[20]));
			m_AttrIdList.Add(int.Parse(data[21]));
			m_AttrValueList.Add(int.Parse(data[22]));
			this.mIsInit = true;
			// The raw row is dropped once parsed; mIsInit keeps Init from running again on the
			// emptied string.
			this.dataRow = string.Empty;
		}
	}
}
