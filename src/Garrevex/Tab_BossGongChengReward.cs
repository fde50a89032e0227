/*
 * Holds one row of a tab-separated table: an ID, ten item id/count pairs and four drop box IDs.
 * Load either parses all 25 fields now or, when DataProvider.IsDelayLoad is set, parses only the
 * leading ID and stores the row. The first get of any property but ID then runs Init, which parses
 * fields 1 to 24 and clears the stored row. The list getters hand back the backing lists.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_BossGongChengReward : IDataUnit
	{
		/// <summary>
		/// The only getter without an Init check, since Load sets m_ID in both branches.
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
		/// ItemIdList takes the odd fields 1 to 19 and ItemCountList the even fields 2 to 20, so
		/// both hold ten entries and index i pairs across them. For fields 1 and 2 of 501 and 3,
		/// entry 0 means three of item 501.
		/// </summary>
		public List<int> ItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ItemIdList;
			}
			set
			{
				m_ItemIdList = value;
			}
		}

		public List<int> ItemCountList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_ItemCountList;
			}
			set
			{
				m_ItemCountList = value;
			}
		}

		/// <summary>
		/// This and the three drop box getters below read fields 21 to 24 in order: DelHp,
		/// BigBossDie, NormalBossDie and SmallBossDie.
		/// </summary>
		public int DelHpDropBoxId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_DelHpDropBoxId;
			}
			set
			{
				m_DelHpDropBoxId = value;
			}
		}

		public int BigBossDieDropBoxId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_BigBossDieDropBoxId;
			}
			set
			{
				m_BigBossDieDropBoxId = value;
			}
		}

		public int NormalBossDieDropBoxId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_NormalBossDieDropBoxId;
			}
			set
			{
				m_NormalBossDieDropBoxId = value;
			}
		}

		public int SmallBossDieDropBoxId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_SmallBossDieDropBoxId;
			}
			set
			{
				m_SmallBossDieDropBoxId = value;
			}
		}

		/// <summary>
		/// A delayed row without a tab throws from Substring. An eager row with fewer than 25
		/// fields throws IndexOutOfRangeException. An empty or non-numeric field throws from
		/// int.Parse, and fields past 24 are ignored.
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
			m_ItemIdList.Add(int.Parse(_field[1]));
			m_ItemCountList.Add(int.Parse(_field[2]));
			m_ItemIdList.Add(int.Parse(_field[3]));
			m_ItemCountList.Add(int.Parse(_field[4]));
			m_ItemIdList.Add(int.Parse(_field[5]));
			m_ItemCountList.Add(int.Parse(_field[6]));
			m_ItemIdList.Add(int.Parse(_field[7]));
			m_ItemCountList.Add(int.Parse(_field[8]));
			m_ItemIdList.Add(int.Parse(_field[9]));
			m_ItemCountList.Add(int.Parse(_field[10]));
			m_ItemIdList.Add(int.Parse(_field[11]));
			m_ItemCountList.Add(int.Parse(_field[12]));
			m_ItemIdList.Add(int.Parse(_field[13]));
			m_ItemCountList.Add(int.Parse(_field[14]));
			m_ItemIdList.Add(int.Parse(_field[15]));
			m_ItemCountList.Add(int.Parse(_field[16]));
			m_ItemIdList.Add(int.Parse(_field[17]));
			m_ItemCountList.Add(int.Parse(_field[18]));
			m_ItemIdList.Add(int.Parse(_field[19]));
			m_ItemCountList.Add(int.Parse(_field[20]));
			m_DelHpDropBoxId = int.Parse(_field[21]);
			m_BigBossDieDropBoxId = int.Parse(_field[22]);
			m_NormalBossDieDropBoxId = int.Parse(_field[23]);
			m_SmallBossDieDropBoxId = int.Parse(_field[24]);

			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Mirrors the eager branch of Load for fields 1 to 24. If a parse throws, the row is kept
		/// and mIsInit stays false, so the next getter runs Init again.
		/// </summary>
		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_ItemIdList.Add(int.Parse(_field[1]));
			m_ItemCountList.Add(int.Parse(_field[2]));
			m_ItemIdList.Add(int.Parse(_field[3]));
			m_ItemCountList.Add(int.Parse(_field[4]));
			m_ItemIdList.Add(int.Parse(_field[5]));
			m_ItemCountList.Add(int.Parse(_field[6]));
			m_ItemIdList.Add(int.Parse(_field[7]));
			m_ItemCountList.Add(int.Parse(_field[8]));
			m_ItemIdList.Add(int.Parse(_field[9]));
			m_ItemCountList.Add(int.Parse(_field[10]));
			m_ItemIdList.Add(int.Parse(_field[11]));
			m_ItemCountList.Add(int.Parse(_field[12]));
			m_ItemIdList.Add(int.Parse(_field[13]));
			m_ItemCountList.Add(int.Parse(_field[14]));
			m_ItemIdList.Add(int.Parse(_field[15]));
			m_ItemCountList.Add(int.Parse(_field[16]));
			m_ItemIdList.Add(int.Parse(_field[17]));
			m_ItemCountList.Add(int.Parse(_field[18]));
			m_ItemIdList.Add(int.Parse(_field[19]));
			m_ItemCountList.Add(int.Parse(_field[20]));
			m_DelHpDropBoxId = int.Parse(_field[21]);
			m_BigBossDieDropBoxId = int.Parse(_field[22]);
			m_NormalBossDieDropBoxId = int.Parse(_field[23]);
			m_SmallBossDieDropBoxId = int.Parse(_field[24]);
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		/// <summary>
		/// Both lists start empty and only grow by Add, keeping column order.
		/// </summary>
		private List<int> m_ItemIdList = new List<int>();
		private List<int> m_ItemCountList = new List<int>();
		private int m_DelHpDropBoxId;
		private int m_BigBossDieDropBoxId;
		private int m_NormalBossDieDropBoxId;
		private int m_SmallBossDieDropBoxId;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	/// <summary>
	/// Closes DataInstance over Tab_BossGongChengReward with no members of its own.
	/// </summary>
	public class Tab_BossGongChengRewardProvider : DataInstance<Tab_BossGongChengReward>
	{
	}
}
