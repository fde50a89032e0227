/*
 * Holds one row of a tab-separated table: an ID, a cost item with its count, and four attribute
 * id/value pairs. The row is parsed either in Load or, when DataProvider.IsDelayLoad is set, by
 * Init on the first get of any property other than ID. Init then empties the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_BloodMixLevel : IDataUnit
	{
		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}

		public int CostItemID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CostItemID;
			}
			set
			{
				m_CostItemID = value;
			}
		}

		public int CostItemCount
		{
			get
			{
				if (!mIsInit)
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

		/// <summary>
		/// AttrIdList takes fields 3, 5, 7 and 9, and AttrValueList takes fields 4, 6, 8 and 10. So
		/// AttrIdList[2] comes from field 7 and pairs with AttrValueList[2], which comes from field
		/// 8.
		/// </summary>
		public List<int> AttrIdList
		{
			get
			{
				if (!mIsInit)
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
				if (!mIsInit)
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

		/// <summary>
		/// An eager parse needs at least 11 tab-separated fields. In delayed mode only field 0 is
		/// read here, so a short or malformed row fails later, inside the first getter that calls
		/// Init.
		/// </summary>
		public void Load(string dataRow)
		{
			// 延迟加载分割
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
	
				//解析数组下标为0的字段
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// 解析
			string[] _field = dataRow.Split('\t');

			m_ID = int.Parse(_field[0]);
			m_CostItemID = int.Parse(_field[1]);
			m_CostItemCount = int.Parse(_field[2]);
			m_AttrIdList.Add(int.Parse(_field[3]));
			m_AttrValueList.Add(int.Parse(_field[4]));
			m_AttrIdList.Add(int.Parse(_field[5]));
			m_AttrValueList.Add(int.Parse(_field[6]));
			m_AttrIdList.Add(int.Parse(_field[7]));
			m_AttrValueList.Add(int.Parse(_field[8]));
			m_AttrIdList.Add(int.Parse(_field[9]));
			m_AttrValueList.Add(int.Parse(_field[10]));


			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_CostItemID = int.Parse(_field[1]);
			m_CostItemCount = int.Parse(_field[2]);
			m_AttrIdList.Add(int.Parse(_field[3]));
			m_AttrValueList.Add(int.Parse(_field[4]));
			m_AttrIdList.Add(int.Parse(_field[5]));
			m_AttrValueList.Add(int.Parse(_field[6]));
			m_AttrIdList.Add(int.Parse(_field[7]));
			m_AttrValueList.Add(int.Parse(_field[8]));
			m_AttrIdList.Add(int.Parse(_field[9]));
			m_AttrValueList.Add(int.Parse(_field[10]));
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private int m_CostItemID;
		private int m_CostItemCount;
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_BloodMixLevelProvider : DataInstance<Tab_BloodMixLevel>
	{
	}
}
