/*
 * Holds one row of a tab-separated level-up table: an ID, a cost item and count, and five
 * attribute ID/value pairs. Load either parses all 13 columns at once or, when
 * DataProvider.IsDelayLoad is set, keeps the row and parses only the ID. Every getter other than
 * Id then calls Init on first use, which parses the rest and drops the row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ArtifactBaseLevelUp : IDataUnit
	{
		private int m_Id;
		private int m_CostItemId;
		private int m_CostItemCount;
		/// <summary>
		/// Index-paired with m_AttrValueList: pair i comes from columns 3 + 2i and 4 + 2i for i = 0
		/// to 4, so pair 4 is columns 11 and 12.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private string dataRow = string.Empty;
		private bool mIsInit = false;
		#region 基本属性
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		#endregion
		#region 基本属性
		public int CostItemId
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_CostItemId;
			}
			set
			{
				m_CostItemId = value;
			}
		}
		#endregion
		#region 基本属性
		public int CostItemCount
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_CostItemCount;
			}
			set
			{
				m_CostItemCount = value;
			}
		}
		#endregion
		public List<int> AttrIdList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AttrIdList;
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
				if (!mIsInit) Init();
				return this.m_AttrValueList;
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
				// The this. prefix is needed because the parameter shares the field's name. The ID
				// is the text before the first tab; a row without a tab makes Substring throw
				// ArgumentOutOfRangeException.
				this.dataRow = dataRow;
				//读取ID
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            // Needs at least 13 columns; an empty or non-numeric cell makes int.Parse throw
            // FormatException.
            string[] values = dataRow.Split('\t');
            this.m_Id = int.Parse(values[0]);
            this.m_CostItemId = int.Parse(values[1]);
            this.m_CostItemCount = int.Parse(values[2]);
            m_AttrIdList.Add(int.Parse(values[3]));
            m_AttrValueList.Add(int.Parse(values[4]));
            m_AttrIdList.Add(int.Parse(values[5]));
            m_AttrValueList.Add(int.Parse(values[6]));
            m_AttrIdList.Add(int.Parse(values[7]));
            m_AttrValueList.Add(int.Parse(values[8]));
            m_AttrIdList.Add(int.Parse(values[9]));
            m_AttrValueList.Add(int.Parse(values[10]));
            m_AttrIdList.Add(int.Parse(values[11]));
            m_AttrValueList.Add(int.Parse(values[12]));

            mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Skips column 0, which Load already parsed, and appends five entries to each
			// attribute list.
			string[] values = dataRow.Split('\t');
			this.m_CostItemId = int.Parse(values[1]);
			this.m_CostItemCount = int.Parse(values[2]);
			m_AttrIdList.Add(int.Parse(values[3]));
			m_AttrValueList.Add(int.Parse(values[4]));
			m_AttrIdList.Add(int.Parse(values[5]));
			m_AttrValueList.Add(int.Parse(values[6]));
			m_AttrIdList.Add(int.Parse(values[7]));
			m_AttrValueList.Add(int.Parse(values[8]));
			m_AttrIdList.Add(int.Parse(values[9]));
			m_AttrValueList.Add(int.Parse(values[10]));
			m_AttrIdList.Add(int.Parse(values[11]));
			m_AttrValueList.Add(int.Parse(values[12]));
			// Set before dataRow is cleared; if a parse above throws, neither line runs and the
			// next getter tries again.
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
