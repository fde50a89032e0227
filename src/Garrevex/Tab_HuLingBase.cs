/*
 * Parses one tab-separated row into an ID, a money type and amount, and two attribute id/value
 * pairs. When DataProvider.IsDelayLoad is set, Load keeps the raw row and reads only the ID. The
 * first getter of any other property then calls Init to parse the rest, and mIsInit limits that
 * parse to a single run so the lists are not filled twice.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuLingBase : IDataUnit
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

		public int MoneyType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyType;
			}
			set
			{
				m_MoneyType = value;
			}
		}

		public int MoneyNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyNum;
			}
			set
			{
				m_MoneyNum = value;
			}
		}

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

		private int m_ID;

		private int m_MoneyType;

		private int m_MoneyNum;

		/// <summary>
		/// Paired by index with m_AttrValueList, so the row "7\t1\t50\t10\t200\t11\t300" gives ids
		/// [10, 11] and values [200, 300].
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();

		private List<int> m_AttrValueList = new List<int>();

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Reads the text before the first tab. A row with no tab makes IndexOf return -1,
				// and Substring then throws.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split('\t');
				m_ID = int.Parse(array[0]);
				m_MoneyType = int.Parse(array[1]);
				m_MoneyNum = int.Parse(array[2]);
				m_AttrIdList.Add(int.Parse(array[3]));
				m_AttrValueList.Add(int.Parse(array[4]));
				m_AttrIdList.Add(int.Parse(array[5]));
				m_AttrValueList.Add(int.Parse(array[6]));
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_MoneyType = int.Parse(array[1]);
			m_MoneyNum = int.Parse(array[2]);
			m_AttrIdList.Add(int.Parse(array[3]));
			m_AttrValueList.Add(int.Parse(array[4]));
			m_AttrIdList.Add(int.Parse(array[5]));
			m_AttrValueList.Add(int.Parse(array[6]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
