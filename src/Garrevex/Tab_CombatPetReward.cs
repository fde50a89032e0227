/*
 * Turns one tab-separated row into an ID, an integer, two three-entry integer lists and two
 * trailing integers. With DataProvider.IsDelayLoad set, Load parses only the leading ID and keeps
 * the row. The first read of any other property then runs Init, which parses the kept text, sets
 * mIsInit and clears the text. Otherwise Load parses the whole row at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_CombatPetReward : IDataUnit
	{
		public  int  ID  // ID
		{
			get{ return m_ID; }
                set { m_ID = value;}
		}
		private int m_ID;
		
		public  int  DicId  // 字典id
		{
			get{ if(!mIsInit){Init();} return m_DicId; }
                set { m_DicId = value;}
		}
		private int m_DicId;
		
		/// <summary>
		/// StarLimitList takes columns 2 to 4 and BonusIndexList the next three, columns 5 to 7, so
		/// index i of the two lists comes from columns 2+i and 5+i.
		/// </summary>
		public  List<int>  StarLimitList  // 胜利星星
		{
			get{ if(!mIsInit){Init();} return m_StarLimitList; }
                set { m_StarLimitList = value;}
		}
		private List<int>  m_StarLimitList = new List<int>();
		
		public  List<int>  BonusIndexList  // 副本额外奖励
		{
			get{ if(!mIsInit){Init();} return m_BonusIndexList; }
                set { m_BonusIndexList = value;}
		}
		private List<int>  m_BonusIndexList = new List<int>();
		
		public  int  PassReward  // 每日首次通关奖励
		{
			get{ if(!mIsInit){Init();} return m_PassReward; }
                set { m_PassReward = value;}
		}
		private int m_PassReward;
		
		public  int  FakeObjectId  // 外形展示
		{
			get{ if(!mIsInit){Init();} return m_FakeObjectId; }
                set { m_FakeObjectId = value;}
		}
		private int m_FakeObjectId;
		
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
			// The row needs at least 10 columns and later ones are ignored. A missing column
			// throws IndexOutOfRangeException and a non-numeric cell throws FormatException.
			string[] line = dataRow.Split('\t');
			m_ID  =  int.Parse(line[0]);
			m_DicId  =  int.Parse(line[1]);
			m_StarLimitList.Add(int.Parse(line[2]));
			m_StarLimitList.Add(int.Parse(line[3]));
			m_StarLimitList.Add(int.Parse(line[4]));
			m_BonusIndexList.Add(int.Parse(line[5]));
			m_BonusIndexList.Add(int.Parse(line[6]));
			m_BonusIndexList.Add(int.Parse(line[7]));
			m_PassReward  =  int.Parse(line[8]);
			m_FakeObjectId  =  int.Parse(line[9]);
			mIsInit = true;
		}

		private string dataRow = string.Empty;
		
        public  int GetId()
        {
            return ID;
        }
    
        private void Init()
        {
           // Column indices must match Load. This runs only after a delayed Load; if dataRow is
           // empty, line[1] throws IndexOutOfRangeException.
           string[] line = dataRow.Split('\t');
			m_DicId  =  int.Parse(line[1]);
			m_StarLimitList.Add(int.Parse(line[2]));
			m_StarLimitList.Add(int.Parse(line[3]));
			m_StarLimitList.Add(int.Parse(line[4]));
			m_BonusIndexList.Add(int.Parse(line[5]));
			m_BonusIndexList.Add(int.Parse(line[6]));
			m_BonusIndexList.Add(int.Parse(line[7]));
			m_PassReward  =  int.Parse(line[8]);
			m_FakeObjectId  =  int.Parse(line[9]);
           mIsInit = true;
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	public class Tab_CombatPetRewardProvider : DataInstance<Tab_CombatPetReward>
	{
	}
}
