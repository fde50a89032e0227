/*
 * Holds one row of a level-up table: an Id plus cost-item and attribute lists stored as paired
 * id/amount columns. Rows are parsed from fifteen tab-separated columns, either fully in Load or,
 * when DataProvider.IsDelayLoad is set, with only the Id read up front and the rest filled by Init
 * on the first list access. The static Instance property gives access to the shared table object
 * for this row type.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_DestinyBaseLevelUp : IDataUnit
	{
		/// <summary>
		/// Forwards to the static Instance of DataInstance&lt;Tab_DestinyBaseLevelUp&gt;, the same
		/// generic base that Tab_DestinyBaseLevelUpProvider derives from.
		/// </summary>
		public static DataInstance<Tab_DestinyBaseLevelUp> Instance
		{
			get { return DataInstance<Tab_DestinyBaseLevelUp>.Instance; }
		}

		private int m_Id;
		private List<int> m_CostItemIdList = new List<int>();
		private List<int> m_CostItemCountList = new List<int>();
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
		public List<int> CostItemIdList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CostItemIdList;
			}
			set
			{
				m_CostItemIdList = value;
			}
		}
		public List<int> CostItemCountList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CostItemCountList;
			}
			set
			{
				m_CostItemCountList = value;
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
			// Columns alternate id then amount. Cost pair k (k = 0, 1) is columns 1 + 2k and 2 +
			// 2k, and attribute pair k (k = 0 to 4) is columns 5 + 2k and 6 + 2k, so index k lines
			// up across each pair of lists.
			m_CostItemIdList.Add(int.Parse(tokens[1]));
			m_CostItemCountList.Add(int.Parse(tokens[2]));
			m_CostItemIdList.Add(int.Parse(tokens[3]));
			m_CostItemCountList.Add(int.Parse(tokens[4]));
			m_AttrIdList.Add(int.Parse(tokens[5]));
			m_AttrValueList.Add(int.Parse(tokens[6]));
			m_AttrIdList.Add(int.Parse(tokens[7]));
			m_AttrValueList.Add(int.Parse(tokens[8]));
			m_AttrIdList.Add(int.Parse(tokens[9]));
			m_AttrValueList.Add(int.Parse(tokens[10]));
			m_AttrIdList.Add(int.Parse(tokens[11]));
			m_AttrValueList.Add(int.Parse(tokens[12]));
			m_AttrIdList.Add(int.Parse(tokens[13]));
			m_AttrValueList.Add(int.Parse(tokens[14]));
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		/// <summary>
		/// Must stay in step with Load's column order; Id is skipped because delay-mode Load has
		/// already parsed it.
		/// </summary>
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_CostItemIdList.Add(int.Parse(tokens[1]));
			m_CostItemCountList.Add(int.Parse(tokens[2]));
			m_CostItemIdList.Add(int.Parse(tokens[3]));
			m_CostItemCountList.Add(int.Parse(tokens[4]));
			m_AttrIdList.Add(int.Parse(tokens[5]));
			m_AttrValueList.Add(int.Parse(tokens[6]));
			m_AttrIdList.Add(int.Parse(tokens[7]));
			m_AttrValueList.Add(int.Parse(tokens[8]));
			m_AttrIdList.Add(int.Parse(tokens[9]));
			m_AttrValueList.Add(int.Parse(tokens[10]));
			m_AttrIdList.Add(int.Parse(tokens[11]));
			m_AttrValueList.Add(int.Parse(tokens[12]));
			m_AttrIdList.Add(int.Parse(tokens[13]));
			m_AttrValueList.Add(int.Parse(tokens[14]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_DestinyBaseLevelUpProvider : DataInstance<Tab_DestinyBaseLevelUp>
	{
	}
}
