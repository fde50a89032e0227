/*
 * Holds one row of a tab-separated table with four integers: ID, MoneyNum, MoneyConsum and Type.
 * The row is parsed in Load, or, when DataProvider.IsDelayLoad is set, by Init on the first get of
 * any property except ID.
 */
using System;

namespace Garrevex
{
	public class Tab_BossInvestType : IDataUnit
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

		public int MoneyConsum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_MoneyConsum;
			}
			set
			{
				m_MoneyConsum = value;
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

				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// A delayed row without a tab throws from Substring. An eager row needs four numeric
		/// fields, and any fields past the fourth are ignored.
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
			m_MoneyNum = int.Parse(_field[1]);
			m_MoneyConsum = int.Parse(_field[2]);
			m_Type = int.Parse(_field[3]);

			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_MoneyNum = int.Parse(_field[1]);
			m_MoneyConsum = int.Parse(_field[2]);
			m_Type = int.Parse(_field[3]);
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private int m_MoneyNum;
		private int m_MoneyConsum;
		private int m_Type;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_BossInvestTypeProvider : DataInstance<Tab_BossInvestType>
	{
	}
}
