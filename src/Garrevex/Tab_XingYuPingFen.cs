/*
 * Holds one row of a grading table: a grade, a scene, a damage range, a score and two groups of
 * item rewards. Load either parses all 22 tab-separated columns or, when DataProvider.IsDelayLoad
 * is set, parses only the leading Id and keeps the row text. Every getter except Id calls Init on
 * first use, which parses the remaining columns from that stored text and then clears it. Load
 * therefore has to come before any such getter.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_XingYuPingFen : IDataUnit
	{
		private int m_Id;
		private int m_PingJi;
		private int m_SceneID;
		/// <summary>
		/// The damage bounds are longs and are parsed with long.Parse, so values beyond the int
		/// range are accepted.
		/// </summary>
		private long m_MinDamage;
		private long m_MaxDamage;
		private int m_Score;
		/// <summary>
		/// Paired with m_RewardItemNumList by index, from columns 6+2i and 7+2i for i from 0 to 4.
		/// For example, the last pair, i=4, reads columns 14 and 15.
		/// </summary>
		private List<int> m_RewardItemIdList = new List<int>();
		private List<int> m_RewardItemNumList = new List<int>();
		/// <summary>
		/// Paired with m_RandomItemNumList by index, from columns 16+2i and 17+2i for i from 0 to
		/// 2, giving three entries each.
		/// </summary>
		private List<int> m_RandomItemIdList = new List<int>();
		private List<int> m_RandomItemNumList = new List<int>();
		/// <summary>
		/// False until a full parse has run. The Id getter does not check it, because the Id is
		/// always parsed in Load.
		/// </summary>
		private bool mIsInit = false;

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

		/// <summary>
		/// 评级
		/// </summary>
		public int PingJi
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_PingJi;
			}
			set
			{
				m_PingJi = value;
			}
		}

		/// <summary>
		/// 关卡ID
		/// </summary>
		public int SceneID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SceneID;
			}
			set
			{
				m_SceneID = value;
			}
		}

		/// <summary>
		/// 伤害范围--下限
		/// </summary>
		public long MinDamage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MinDamage;
			}
			set
			{
				m_MinDamage = value;
			}
		}

		/// <summary>
		/// 伤害范围--上限
		/// </summary>
		public long MaxDamage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MaxDamage;
			}
			set
			{
				m_MaxDamage = value;
			}
		}

		/// <summary>
		/// 积分
		/// </summary>
		public int Score
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Score;
			}
			set
			{
				m_Score = value;
			}
		}

		/// <summary>
		/// 道具ID
		/// </summary>
		public List<int> RewardItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardItemIdList;
			}
			set
			{
				m_RewardItemIdList = value;
			}
		}

		/// <summary>
		/// 道具数量
		/// </summary>
		public List<int> RewardItemNumList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RewardItemNumList;
			}
			set
			{
				m_RewardItemNumList = value;
			}
		}

		/// <summary>
		/// 道具ID
		/// </summary>
		public List<int> RandomItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RandomItemIdList;
			}
			set
			{
				m_RandomItemIdList = value;
			}
		}

		/// <summary>
		/// 道具数量
		/// </summary>
		public List<int> RandomItemNumList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RandomItemNumList;
			}
			set
			{
				m_RandomItemNumList = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text up to the first tab as the Id. Without any tab, IndexOf gives -1
				// and Substring throws.
				var strArr = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = int.Parse(strArr);
				return;
			}
			// Fewer than 22 columns make an index throw. Extra columns are ignored.
			var strArray = dataRow.Split('\t');
			m_Id = int.Parse(strArray[0]);
			m_PingJi = int.Parse(strArray[1]);
			m_SceneID = int.Parse(strArray[2]);
			m_MinDamage = long.Parse(strArray[3]);
			m_MaxDamage = long.Parse(strArray[4]);
			m_Score = int.Parse(strArray[5]);
			m_RewardItemIdList.Add(int.Parse(strArray[6]));
			m_RewardItemNumList.Add(int.Parse(strArray[7]));
			m_RewardItemIdList.Add(int.Parse(strArray[8]));
			m_RewardItemNumList.Add(int.Parse(strArray[9]));
			m_RewardItemIdList.Add(int.Parse(strArray[10]));
			m_RewardItemNumList.Add(int.Parse(strArray[11]));
			m_RewardItemIdList.Add(int.Parse(strArray[12]));
			m_RewardItemNumList.Add(int.Parse(strArray[13]));
			m_RewardItemIdList.Add(int.Parse(strArray[14]));
			m_RewardItemNumList.Add(int.Parse(strArray[15]));
			m_RandomItemIdList.Add(int.Parse(strArray[16]));
			m_RandomItemNumList.Add(int.Parse(strArray[17]));
			m_RandomItemIdList.Add(int.Parse(strArray[18]));
			m_RandomItemNumList.Add(int.Parse(strArray[19]));
			m_RandomItemIdList.Add(int.Parse(strArray[20]));
			m_RandomItemNumList.Add(int.Parse(strArray[21]));
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Skips column 0, which Load already parsed, and appends to the lists created with the
		/// instance.
		/// </summary>
		private void Init()
		{
			var strArray = dataRow.Split('\t');
			m_PingJi = int.Parse(strArray[1]);
			m_SceneID = int.Parse(strArray[2]);
			m_MinDamage = long.Parse(strArray[3]);
			m_MaxDamage = long.Parse(strArray[4]);
			m_Score = int.Parse(strArray[5]);
			m_RewardItemIdList.Add(int.Parse(strArray[6]));
			m_RewardItemNumList.Add(int.Parse(strArray[7]));
			m_RewardItemIdList.Add(int.Parse(strArray[8]));
			m_RewardItemNumList.Add(int.Parse(strArray[9]));
			m_RewardItemIdList.Add(int.Parse(strArray[10]));
			m_RewardItemNumList.Add(int.Parse(strArray[11]));
			m_RewardItemIdList.Add(int.Parse(strArray[12]));
			m_RewardItemNumList.Add(int.Parse(strArray[13]));
			m_RewardItemIdList.Add(int.Parse(strArray[14]));
			m_RewardItemNumList.Add(int.Parse(strArray[15]));
			m_RandomItemIdList.Add(int.Parse(strArray[16]));
			m_RandomItemNumList.Add(int.Parse(strArray[17]));
			m_RandomItemIdList.Add(int.Parse(strArray[18]));
			m_RandomItemNumList.Add(int.Parse(strArray[19]));
			m_RandomItemIdList.Add(int.Parse(strArray[20]));
			m_RandomItemNumList.Add(int.Parse(strArray[21]));
			mIsInit = true;
			// Releases the stored row after parsing, so a later call would have nothing to split.
			// mIsInit keeps the getters from making one.
			this.dataRow = string.Empty;
		}
	}
	/// <summary>
	/// Provider type for these rows, with no members beyond DataInstance.
	/// </summary>
	public class Tab_XingYuPingFenProvider : DataInstance<Tab_XingYuPingFen>
	{
	}
}
