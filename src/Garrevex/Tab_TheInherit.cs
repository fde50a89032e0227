/*
 * Holds one row of a 25-column tab-separated table and spreads most of the columns over five
 * fixed-length lists. When DataProvider.IsDelayLoad is set, Load parses only the leading Id and
 * keeps the row; otherwise it parses everything at once. Every property except Id calls Init on
 * its first read. Init parses columns 1 to 24 and clears the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TheInherit : IDataUnit
	{
		private int m_Id;
		/// <summary>
		/// Unlike the other properties, Id is set by both Load paths and never calls Init.
		/// </summary>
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
		private string dataRow = string.Empty;
		private bool mIsInit;
		

		private int m_LevelLimit;
		public int LevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LevelLimit;
			}
			set
			{
				m_LevelLimit = value;
			}
		}

		private int m_InheritId;
		public int InheritId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_InheritId;
			}
			set
			{
				m_InheritId = value;
			}
		}

		private int m_InheritLevelLimit;
		public int InheritLevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_InheritLevelLimit;
			}
			set
			{
				m_InheritLevelLimit = value;
			}
		}

		/// <summary>
		/// Holds four entries from columns 4 to 7. Entry i sits beside InheritRewardNumList entry
		/// i, which comes from column 8 + i; for example, i = 0 pairs columns 4 and 8.
		/// </summary>
		private List<int> m_InheritRewardList = new List<int>();
		public List<int> InheritRewardList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_InheritRewardList;
			} 
			set
			{
				m_InheritRewardList = value;
			}
		}
		private List<int> m_InheritRewardNumList = new List<int>();
		public List<int> InheritRewardNumList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_InheritRewardNumList;
			} 
			set
			{
				m_InheritRewardNumList = value;
			}
		}
		/// <summary>
		/// Holds four entries from columns 12 to 15.
		/// </summary>
		private List<int> m_FakeObjIDList = new List<int>();
		public List<int> FakeObjIDList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_FakeObjIDList;
			} 
			set
			{
				m_FakeObjIDList = value;
			}
		}
		/// <summary>
		/// Holds five entries from columns 16 to 20, one more than each of the other integer lists.
		/// </summary>
		private List<int> m_AchievementIDList = new List<int>();
		public List<int> AchievementIDList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_AchievementIDList;
			} 
			set
			{
				m_AchievementIDList = value;
			}
		}
		/// <summary>
		/// Holds four raw field strings from columns 21 to 24, kept without parsing or trimming.
		/// </summary>
		private List<string> m_InheritDesList = new List<string>();
		public List<string> InheritDesList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_InheritDesList;
			} 
			set
			{
				m_InheritDesList = value;
			}
		}
		/// <summary>
		/// The lists are only appended to, so after one full parse each holds its fixed count: 4,
		/// 4, 4, 5 and 4. A row without a tab throws from Substring on the delayed path.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] resArray = dataRow.Split('\t');
			m_Id = Int32.Parse(resArray[0]);
			m_LevelLimit = Int32.Parse(resArray[1]);
			m_InheritId = Int32.Parse(resArray[2]);
			m_InheritLevelLimit = Int32.Parse(resArray[3]);
			m_InheritRewardList.Add(Int32.Parse(resArray[4]));
			m_InheritRewardList.Add(Int32.Parse(resArray[5]));
			m_InheritRewardList.Add(Int32.Parse(resArray[6]));
			m_InheritRewardList.Add(Int32.Parse(resArray[7]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[8]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[9]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[10]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[11]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[12]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[13]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[14]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[15]));
			m_AchievementIDList.Add(Int32.Parse(resArray[16]));
			m_AchievementIDList.Add(Int32.Parse(resArray[17]));
			m_AchievementIDList.Add(Int32.Parse(resArray[18]));
			m_AchievementIDList.Add(Int32.Parse(resArray[19]));
			m_AchievementIDList.Add(Int32.Parse(resArray[20]));
			m_InheritDesList.Add(resArray[21]);
			m_InheritDesList.Add(resArray[22]);
			m_InheritDesList.Add(resArray[23]);
			m_InheritDesList.Add(resArray[24]);
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Walks the same columns as Load except column 0. If a parse throws, mIsInit stays false
		/// and dataRow is kept, so the next getter runs Init again.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_LevelLimit = Int32.Parse(resArray[1]);
			m_InheritId = Int32.Parse(resArray[2]);
			m_InheritLevelLimit = Int32.Parse(resArray[3]);
			m_InheritRewardList.Add(Int32.Parse(resArray[4]));
			m_InheritRewardList.Add(Int32.Parse(resArray[5]));
			m_InheritRewardList.Add(Int32.Parse(resArray[6]));
			m_InheritRewardList.Add(Int32.Parse(resArray[7]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[8]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[9]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[10]));
			m_InheritRewardNumList.Add(Int32.Parse(resArray[11]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[12]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[13]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[14]));
			m_FakeObjIDList.Add(Int32.Parse(resArray[15]));
			m_AchievementIDList.Add(Int32.Parse(resArray[16]));
			m_AchievementIDList.Add(Int32.Parse(resArray[17]));
			m_AchievementIDList.Add(Int32.Parse(resArray[18]));
			m_AchievementIDList.Add(Int32.Parse(resArray[19]));
			m_AchievementIDList.Add(Int32.Parse(resArray[20]));
			m_InheritDesList.Add(resArray[21]);
			m_InheritDesList.Add(resArray[22]);
			m_InheritDesList.Add(resArray[23]);
			m_InheritDesList.Add(resArray[24]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	
	/// <summary>
	/// Declares no members of its own, so all its behaviour comes from DataInstance.
	/// </summary>
	public class Tab_TheInheritProvider :  DataInstance<Tab_TheInherit>
	{
	}
}
