/*
 * Turns one tab-separated row into typed fields: an ID, seven integers, two four-entry integer
 * lists and two trailing integers. When DataProvider.IsDelayLoad is set, Load parses only the
 * leading ID and keeps the raw text. The first read of any other property then calls Init, which
 * parses the kept text, sets mIsInit and drops the text. Without delay loading, Load parses the
 * whole row at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ChiJiRewardBase : IDataUnit
	{
		public  int  ID  // 记录ID
		{
			// There is no Init check here because both Load paths set m_ID, so reading ID, and so
			// GetId, never forces a full parse.
			get{ return m_ID; }
                set { m_ID = value;}
		}
		private int m_ID;
		
		public  int  Type  // 类型
		{
			get{ if(!mIsInit){Init();} return m_Type; }
                // Setters leave mIsInit alone, so in delay mode a value set before the first
                // getter read is replaced when that read runs Init.
                set { m_Type = value;}
		}
		private int m_Type;
		
		public  int  MinRank  // 排名最低值
		{
			get{ if(!mIsInit){Init();} return m_MinRank; }
                set { m_MinRank = value;}
		}
		private int m_MinRank;
		
		public  int  MaxRank  // 排名最大值
		{
			get{ if(!mIsInit){Init();} return m_MaxRank; }
                set { m_MaxRank = value;}
		}
		private int m_MaxRank;
		
		public  int  Title  // 称号
		{
			get{ if(!mIsInit){Init();} return m_Title; }
                set { m_Title = value;}
		}
		private int m_Title;
		
		public  int  Level  // 等级
		{
			get{ if(!mIsInit){Init();} return m_Level; }
                set { m_Level = value;}
		}
		private int m_Level;
		
		public  int  Judge  // 0全区排名排名，1个人区服排名
		{
			get{ if(!mIsInit){Init();} return m_Judge; }
                set { m_Judge = value;}
		}
		private int m_Judge;
		
		public  int  MailID  // 邮件ID
		{
			get{ if(!mIsInit){Init();} return m_MailID; }
                set { m_MailID = value;}
		}
		private int m_MailID;
		
		/// <summary>
		/// RewardIDList[i] comes from column 8+i and RewardCountList[i] from column 12+i, so index
		/// 2 pairs column 10 with column 14.
		/// </summary>
		public  List<int>  RewardIDList  // 物品id集合
		{
			get{ if(!mIsInit){Init();} return m_RewardIDList; }
                set { m_RewardIDList = value;}
		}
		private List<int>  m_RewardIDList = new List<int>();
		
		public  List<int>  RewardCountList  // 物品数量集合
		{
			get{ if(!mIsInit){Init();} return m_RewardCountList; }
                set { m_RewardCountList = value;}
		}
		private List<int>  m_RewardCountList = new List<int>();
		
		public  int  RewardItemID  // 周日10点排名奖励道具ID
		{
			get{ if(!mIsInit){Init();} return m_RewardItemID; }
                set { m_RewardItemID = value;}
		}
		private int m_RewardItemID;
		
		public  int  RewardItemCount  // 周日10点排名奖励道具数量
		{
			get{ if(!mIsInit){Init();} return m_RewardItemCount; }
                set { m_RewardItemCount = value;}
		}
		private int m_RewardItemCount;
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row without a tab makes IndexOf return -1, and Substring(0, -1) then throws
				// ArgumentOutOfRangeException.
				m_ID  =  int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// The row needs at least 18 columns and later ones are ignored. A missing column
			// throws IndexOutOfRangeException and a non-numeric cell throws FormatException.
			string[] line = dataRow.Split('\t');
			m_ID  =  int.Parse(line[0]);
			m_Type  =  int.Parse(line[1]);
			m_MinRank  =  int.Parse(line[2]);
			m_MaxRank  =  int.Parse(line[3]);
			m_Title  =  int.Parse(line[4]);
			m_Level  =  int.Parse(line[5]);
			m_Judge  =  int.Parse(line[6]);
			m_MailID  =  int.Parse(line[7]);
			m_RewardIDList.Add(int.Parse(line[8]));
			m_RewardIDList.Add(int.Parse(line[9]));
			m_RewardIDList.Add(int.Parse(line[10]));
			m_RewardIDList.Add(int.Parse(line[11]));
			m_RewardCountList.Add(int.Parse(line[12]));
			m_RewardCountList.Add(int.Parse(line[13]));
			m_RewardCountList.Add(int.Parse(line[14]));
			m_RewardCountList.Add(int.Parse(line[15]));
			m_RewardItemID  =  int.Parse(line[16]);
			m_RewardItemCount  =  int.Parse(line[17]);
			mIsInit = true;
		}

		private string dataRow = string.Empty;
		
        public  int GetId()
        {
            return ID;
        }
    
        /// <summary>
        /// Column indices must stay the same as in Load. Load must have run first: if dataRow is
        /// still empty, Split returns one element and line[1] throws IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
           string[] line = dataRow.Split('\t');
			m_Type  =  int.Parse(line[1]);
			m_MinRank  =  int.Parse(line[2]);
			m_MaxRank  =  int.Parse(line[3]);
			m_Title  =  int.Parse(line[4]);
			m_Level  =  int.Parse(line[5]);
			m_Judge  =  int.Parse(line[6]);
			m_MailID  =  int.Parse(line[7]);
			m_RewardIDList.Add(int.Parse(line[8]));
			m_RewardIDList.Add(int.Parse(line[9]));
			m_RewardIDList.Add(int.Parse(line[10]));
			m_RewardIDList.Add(int.Parse(line[11]));
			m_RewardCountList.Add(int.Parse(line[12]));
			m_RewardCountList.Add(int.Parse(line[13]));
			m_RewardCountList.Add(int.Parse(line[14]));
			m_RewardCountList.Add(int.Parse(line[15]));
			m_RewardItemID  =  int.Parse(line[16]);
			m_RewardItemCount  =  int.Parse(line[17]);
           mIsInit = true;
           // mIsInit is already true, so the text is never parsed again and can be released.
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	/// <summary>
	/// This adds nothing to DataInstance&lt;Tab_ChiJiRewardBase&gt;.
	/// </summary>
	public class Tab_ChiJiRewardBaseProvider : DataInstance<Tab_ChiJiRewardBase>
	{
	}
}
