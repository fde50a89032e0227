/*
 * Holds one 16-column tab-separated row: an Id, a group number, a world-level range, a diamond
 * amount, a mail ID, and five reward item ID and count pairs. Load parses the Id straight away. It
 * then either parses everything else too or, when DataProvider.IsDelayLoad is set, keeps the raw
 * text for Init to parse when the first lazy getter runs. Every getter except Id checks mIsInit
 * first, so reading any one of them fills all fields together.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RechargeRebate : IDataUnit
	{
		private int m_Id;
		/// <summary>
		///ID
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

		private int m_Group;
		/// <summary>
		///组序号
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

		/// <summary>
		/// The world level bounds come from columns 2 and 3 and are read separately; the code does
		/// not check that WorldLvMin is at most WorldLvMax.
		/// </summary>
		private int m_WorldLvMin;
		/// <summary>
		///世界等级下限
		/// </summary>
		public int WorldLvMin
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_WorldLvMin;
			}
            set
            {
                m_WorldLvMin = value;
            }
		}

		private int m_WorldLvMax;
		/// <summary>
		///世界等级上限
		/// </summary>
		public int WorldLvMax
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_WorldLvMax;
			}
            set
            {
                m_WorldLvMax = value;
            }
		}

		private int m_Glod;
		/// <summary>
		///钻石
		/// </summary>
		public int Glod
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Glod;
			}
            set
            {
                m_Glod = value;
            }
		}

		private int m_MailId;
		/// <summary>
		///邮件ID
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
		/// Filled from the even columns 6, 8, 10, 12 and 14, while RewardItemNumList takes the odd
		/// columns 7 to 15, so both lists end with five entries and the same index gives one
		/// reward. For example, if columns 6 to 9 hold 2001 10 2002 1, index 0 is item 2001 with
		/// count 10 and index 1 is item 2002 with count 1.
		/// </summary>
		private List<int> m_RewardItemIdList = new List<int>();
		/// <summary>
		///奖励物品ID列表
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

		private List<int> m_RewardItemNumList = new List<int>();
		/// <summary>
		///奖励物品数量列表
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

		private bool mIsInit;
		/// <summary>
		/// Raw row text held only while parsing is deferred. Init sets it back to empty once the
		/// columns are parsed.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// 解析一行数据，添加一行数据，没有调用初始化
		/// </summary>
		/// <param name="dataRow"></param>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] cols = dataRow.Split('\t');

            this.m_Id = int.Parse(cols[0]);
			this.m_Group = int.Parse(cols[1]);
			this.m_WorldLvMin = int.Parse(cols[2]);
			this.m_WorldLvMax = int.Parse(cols[3]);
			this.m_Glod = int.Parse(cols[4]);
			this.m_MailId = int.Parse(cols[5]);
			this.m_RewardItemIdList.Add(int.Parse(cols[6]));
			this.m_RewardItemNumList.Add(int.Parse(cols[7]));
			this.m_RewardItemIdList.Add(int.Parse(cols[8]));
			this.m_RewardItemNumList.Add(int.Parse(cols[9]));
			this.m_RewardItemIdList.Add(int.Parse(cols[10]));
			this.m_RewardItemNumList.Add(int.Parse(cols[11]));
			this.m_RewardItemIdList.Add(int.Parse(cols[12]));
			this.m_RewardItemNumList.Add(int.Parse(cols[13]));
			this.m_RewardItemIdList.Add(int.Parse(cols[14]));
			this.m_RewardItemNumList.Add(int.Parse(cols[15]));
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return Id;
		}

		/// <summary>
		/// Starts at column 1 because Load already set the Id. The Add calls rely on the lists
		/// still being empty, which holds because mIsInit stops a second run.
		/// </summary>
		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_Group = int.Parse(cols[1]);
			this.m_WorldLvMin = int.Parse(cols[2]);
			this.m_WorldLvMax = int.Parse(cols[3]);
			this.m_Glod = int.Parse(cols[4]);
			this.m_MailId = int.Parse(cols[5]);
			this.m_RewardItemIdList.Add(int.Parse(cols[6]));
			this.m_RewardItemNumList.Add(int.Parse(cols[7]));
			this.m_RewardItemIdList.Add(int.Parse(cols[8]));
			this.m_RewardItemNumList.Add(int.Parse(cols[9]));
			this.m_RewardItemIdList.Add(int.Parse(cols[10]));
			this.m_RewardItemNumList.Add(int.Parse(cols[11]));
			this.m_RewardItemIdList.Add(int.Parse(cols[12]));
			this.m_RewardItemNumList.Add(int.Parse(cols[13]));
			this.m_RewardItemIdList.Add(int.Parse(cols[14]));
			this.m_RewardItemNumList.Add(int.Parse(cols[15]));
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
