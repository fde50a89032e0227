/*
 * Holds one row of a tab-separated table: an ID, a cooldown ID, a duration, an advanced level,
 * five attribute type/value pairs, four impact IDs and four job model IDs. Load either parses all
 * 22 fields at once or, when DataProvider.IsDelayLoad is set, parses only the leading ID and keeps
 * the row. The first get of any other property then runs Init, which parses the rest and drops the
 * stored text. The list getters return the backing lists directly.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_BloodPossessed : IDataUnit
	{
		/// <summary>
		/// Never calls Init, since both branches of Load already set m_ID.
		/// </summary>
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

		/// <summary>
		/// Like every getter below it, this triggers Init on first use in delayed mode. A value
		/// assigned through a setter before that point is overwritten by the parse.
		/// </summary>
		public int CoolDownTimeID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CoolDownTimeID;
			}
			set
			{
				m_CoolDownTimeID = value;
			}
		}

		public int DurationTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_DurationTime;
			}
			set
			{
				m_DurationTime = value;
			}
		}

		public int AdvancedLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_AdvancedLevel;
			}
			set
			{
				m_AdvancedLevel = value;
			}
		}

		/// <summary>
		/// AttrTypeList takes the even fields 4 to 12 and AttrList takes the odd fields 5 to 13.
		/// Both end with five entries, and index i of one belongs with index i of the other. For
		/// fields 4 and 5 of 7 and 250, entry 0 is type 7 with value 250.
		/// </summary>
		public List<int> AttrTypeList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_AttrTypeList;
			}
			set
			{
				m_AttrTypeList = value;
			}
		}

		public List<int> AttrList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_AttrList;
			}
			set
			{
				m_AttrList = value;
			}
		}

		public List<int> ImpactIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ImpactIDList;
			}
			set
			{
				m_ImpactIDList = value;
			}
		}

		public List<int> JobModelIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_JobModelIDList;
			}
			set
			{
				m_JobModelIDList = value;
			}
		}

		/// <summary>
		/// A delayed row without a tab throws from Substring, because IndexOf returns -1. An eager
		/// row needs 22 fields, or indexing throws. Extra trailing fields are ignored.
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
			m_CoolDownTimeID = int.Parse(_field[1]);
			m_DurationTime = int.Parse(_field[2]);
			m_AdvancedLevel = int.Parse(_field[3]);
			m_AttrTypeList.Add(int.Parse(_field[4]));
			m_AttrList.Add(int.Parse(_field[5]));
			m_AttrTypeList.Add(int.Parse(_field[6]));
			m_AttrList.Add(int.Parse(_field[7]));
			m_AttrTypeList.Add(int.Parse(_field[8]));
			m_AttrList.Add(int.Parse(_field[9]));
			m_AttrTypeList.Add(int.Parse(_field[10]));
			m_AttrList.Add(int.Parse(_field[11]));
			m_AttrTypeList.Add(int.Parse(_field[12]));
			m_AttrList.Add(int.Parse(_field[13]));
			m_ImpactIDList.Add(int.Parse(_field[14]));
			m_ImpactIDList.Add(int.Parse(_field[15]));
			m_ImpactIDList.Add(int.Parse(_field[16]));
			m_ImpactIDList.Add(int.Parse(_field[17]));
			m_JobModelIDList.Add(int.Parse(_field[18]));
			m_JobModelIDList.Add(int.Parse(_field[19]));
			m_JobModelIDList.Add(int.Parse(_field[20]));
			m_JobModelIDList.Add(int.Parse(_field[21]));


			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses fields 1 to 21 in the same order as Load. The row is emptied only after every
		/// parse succeeds, so a throw leaves mIsInit false and the next getter retries.
		/// </summary>
		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_CoolDownTimeID = int.Parse(_field[1]);
			m_DurationTime = int.Parse(_field[2]);
			m_AdvancedLevel = int.Parse(_field[3]);
			m_AttrTypeList.Add(int.Parse(_field[4]));
			m_AttrList.Add(int.Parse(_field[5]));
			m_AttrTypeList.Add(int.Parse(_field[6]));
			m_AttrList.Add(int.Parse(_field[7]));
			m_AttrTypeList.Add(int.Parse(_field[8]));
			m_AttrList.Add(int.Parse(_field[9]));
			m_AttrTypeList.Add(int.Parse(_field[10]));
			m_AttrList.Add(int.Parse(_field[11]));
			m_AttrTypeList.Add(int.Parse(_field[12]));
			m_AttrList.Add(int.Parse(_field[13]));
			m_ImpactIDList.Add(int.Parse(_field[14]));
			m_ImpactIDList.Add(int.Parse(_field[15]));
			m_ImpactIDList.Add(int.Parse(_field[16]));
			m_ImpactIDList.Add(int.Parse(_field[17]));
			m_JobModelIDList.Add(int.Parse(_field[18]));
			m_JobModelIDList.Add(int.Parse(_field[19]));
			m_JobModelIDList.Add(int.Parse(_field[20]));
			m_JobModelIDList.Add(int.Parse(_field[21]));
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private int m_CoolDownTimeID;
		private int m_DurationTime;
		private int m_AdvancedLevel;
		/// <summary>
		/// The lists start empty and are filled only by appending in column order.
		/// </summary>
		private List<int> m_AttrTypeList = new List<int>();
		private List<int> m_AttrList = new List<int>();
		private List<int> m_ImpactIDList = new List<int>();
		private List<int> m_JobModelIDList = new List<int>();
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_BloodPossessedProvider : DataInstance<Tab_BloodPossessed>
	{
	}
}
