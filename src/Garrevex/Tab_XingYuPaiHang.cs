/*
 * Holds one tab-separated row of a configuration table and parses it either at once or on first
 * use. Load reads DataProvider.IsDelayLoad: when it is set, only the leading ID column is parsed
 * and the raw row is kept in dataRow. Otherwise all 17 columns are parsed immediately. Every
 * getter except ID calls Init while mIsInit is false, so Load must run before any such getter is
 * read.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_XingYuPaiHang : IDataUnit
	{
		private int m_ID;
		private int m_Type;
		/// <summary>
		/// Filled in step with m_ParamList, so entry i of each comes from columns 2+2i and 3+2i.
		/// Five pairs give five entries each; for example, i=4 reads columns 10 and 11.
		/// </summary>
		private List<int> m_RewardList = new List<int>();
		private List<int> m_ParamList = new List<int>();
		private int m_Rate;
		private int m_RankMin;
		private int m_RankMax;
		private int m_MailId;
		private int m_Group;
		/// <summary>
		/// Set to true by the eager branch of Load or by Init and never reset, so the getters make
		/// Init run at most once.
		/// </summary>
		private bool mIsInit = false;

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
		/// 奖池类型
		/// </summary>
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

		public List<int> RewardList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardList;
			}
			set
			{
				m_RewardList = value;
			}
		}

		public List<int> ParamList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ParamList;
			}
			set
			{
				m_ParamList = value;
			}
		}

		/// <summary>
		/// 权重
		/// </summary>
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
			set
			{
				m_Rate = value;
			}
		}

		/// <summary>
		/// 最小排行
		/// </summary>
		public int RankMin
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RankMin;
			}
			set
			{
				m_RankMin = value;
			}
		}

		/// <summary>
		/// 最大排行
		/// </summary>
		public int RankMax
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RankMax;
			}
			set
			{
				m_RankMax = value;
			}
		}

		/// <summary>
		/// 邮件
		/// </summary>
		public int MailId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MailId;
			}
			set
			{
				m_MailId = value;
			}
		}

		/// <summary>
		/// 数值组
		/// </summary>
		public int Group
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Group;
			}
			set
			{
				m_Group = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab. A row with no tab makes IndexOf return
				// -1, and Substring then throws.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(strArr);
				return;
			}
			// The row needs at least 17 columns or an index throws. Columns past index 16 are
			// ignored, and any non-integer field makes int.Parse throw.
			var strArray = dataRow.Split('\t');
			m_ID = int.Parse(strArray[0]);
			m_Type = int.Parse(strArray[1]);
			m_RewardList.Add(int.Parse(strArray[2]));
			m_ParamList.Add(int.Parse(strArray[3]));
			m_RewardList.Add(int.Parse(strArray[4]));
			m_ParamList.Add(int.Parse(strArray[5]));
			m_RewardList.Add(int.Parse(strArray[6]));
			m_ParamList.Add(int.Parse(strArray[7]));
			m_RewardList.Add(int.Parse(strArray[8]));
			m_ParamList.Add(int.Parse(strArray[9]));
			m_RewardList.Add(int.Parse(strArray[10]));
			m_ParamList.Add(int.Parse(strArray[11]));
			m_Rate = int.Parse(strArray[12]);
			m_RankMin = int.Parse(strArray[13]);
			m_RankMax = int.Parse(strArray[14]);
			m_MailId = int.Parse(strArray[15]);
			m_Group = int.Parse(strArray[16]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Starts at column 1 because Load already parsed the ID, and it appends to the existing
		/// lists.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_Type = int.Parse(strArray[1]);
			m_RewardList.Add(int.Parse(strArray[2]));
			m_ParamList.Add(int.Parse(strArray[3]));
			m_RewardList.Add(int.Parse(strArray[4]));
			m_ParamList.Add(int.Parse(strArray[5]));
			m_RewardList.Add(int.Parse(strArray[6]));
			m_ParamList.Add(int.Parse(strArray[7]));
			m_RewardList.Add(int.Parse(strArray[8]));
			m_ParamList.Add(int.Parse(strArray[9]));
			m_RewardList.Add(int.Parse(strArray[10]));
			m_ParamList.Add(int.Parse(strArray[11]));
			m_Rate = int.Parse(strArray[12]);
			m_RankMin = int.Parse(strArray[13]);
			m_RankMax = int.Parse(strArray[14]);
			m_MailId = int.Parse(strArray[15]);
			m_Group = int.Parse(strArray[16]);
			mIsInit = true;
			// Drops the raw text once its fields have been parsed.
			this.dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Adds no members to DataInstance for this row type.
	/// </summary>
	public class Tab_XingYuPaiHangProvider : DataInstance<Tab_XingYuPaiHang>
	{
	}
}
