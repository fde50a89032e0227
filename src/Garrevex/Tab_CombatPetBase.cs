/*
 * Turns one tab-separated row into an ID, six integers, two pairs of two-entry lists and three
 * trailing integers. Inside each list pair, ids and counts alternate column by column. With
 * DataProvider.IsDelayLoad set, Load parses only the ID and keeps the row. The first read of
 * another property then calls Init to parse the rest, mark mIsInit and release the text. Otherwise
 * Load parses everything immediately.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_CombatPetBase : IDataUnit
	{
		public  int  ID  // ID
		{
			get{ return m_ID; }
                set { m_ID = value;}
		}
		private int m_ID;
		
		public  int  Totaljifen  // 总计得分
		{
			get{ if(!mIsInit){Init();} return m_Totaljifen; }
                set { m_Totaljifen = value;}
		}
		private int m_Totaljifen;
		
		public  int  MopUpLockId  // mopuplock
		{
			// Setters leave mIsInit alone, so in delay mode a value set before the first getter
			// read is replaced when that read runs Init.
			get{ if(!mIsInit){Init();} return m_MopUpLockId; }
                set { m_MopUpLockId = value;}
		}
		private int m_MopUpLockId;
		
		public  int  TotalStage  // 总阶段数
		{
			get{ if(!mIsInit){Init();} return m_TotalStage; }
                set { m_TotalStage = value;}
		}
		private int m_TotalStage;
		
		public  int  FlushTime  // 刷新间隔时间(s)
		{
			get{ if(!mIsInit){Init();} return m_FlushTime; }
                set { m_FlushTime = value;}
		}
		private int m_FlushTime;
		
		public  int  CopySceneId  // 副本场景id
		{
			get{ if(!mIsInit){Init();} return m_CopySceneId; }
                set { m_CopySceneId = value;}
		}
		private int m_CopySceneId;
		
		public  int  DropBox  // BOX
		{
			get{ if(!mIsInit){Init();} return m_DropBox; }
                set { m_DropBox = value;}
		}
		private int m_DropBox;
		
		/// <summary>
		/// LowItemIDList[i] comes from column 7+2i and LowItemCountList[i] from column 8+2i, with
		/// two entries each.
		/// </summary>
		public  List<int>  LowItemIDList  // 物品低积分ID
		{
			get{ if(!mIsInit){Init();} return m_LowItemIDList; }
                set { m_LowItemIDList = value;}
		}
		private List<int>  m_LowItemIDList = new List<int>();
		
		public  List<int>  LowItemCountList  // 物品低积分数量
		{
			get{ if(!mIsInit){Init();} return m_LowItemCountList; }
                set { m_LowItemCountList = value;}
		}
		private List<int>  m_LowItemCountList = new List<int>();
		
		/// <summary>
		/// HighItemIDList[i] comes from column 11+2i and HighItemCountList[i] from column 12+2i, so
		/// index 1 reads columns 13 and 14.
		/// </summary>
		public  List<int>  HighItemIDList  // 物品ID
		{
			get{ if(!mIsInit){Init();} return m_HighItemIDList; }
                set { m_HighItemIDList = value;}
		}
		private List<int>  m_HighItemIDList = new List<int>();
		
		public  List<int>  HighItemCountList  // 物品数量
		{
			get{ if(!mIsInit){Init();} return m_HighItemCountList; }
                set { m_HighItemCountList = value;}
		}
		private List<int>  m_HighItemCountList = new List<int>();
		
		public  int  BossType  // boss类型
		{
			get{ if(!mIsInit){Init();} return m_BossType; }
                set { m_BossType = value;}
		}
		private int m_BossType;
		
		public  int  MinLvl  // 进入最低等级
		{
			get{ if(!mIsInit){Init();} return m_MinLvl; }
                set { m_MinLvl = value;}
		}
		private int m_MinLvl;
		
		public  int  MDID  // MDID
		{
			get{ if(!mIsInit){Init();} return m_MDID; }
                set { m_MDID = value;}
		}
		private int m_MDID;
		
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
			m_Totaljifen  =  int.Parse(line[1]);
			m_MopUpLockId  =  int.Parse(line[2]);
			m_TotalStage  =  int.Parse(line[3]);
			m_FlushTime  =  int.Parse(line[4]);
			m_CopySceneId  =  int.Parse(line[5]);
			m_DropBox  =  int.Parse(line[6]);
			m_LowItemIDList.Add(int.Parse(line[7]));
			m_LowItemCountList.Add(int.Parse(line[8]));
			m_LowItemIDList.Add(int.Parse(line[9]));
			m_LowItemCountList.Add(int.Parse(line[10]));
			m_HighItemIDList.Add(int.Parse(line[11]));
			m_HighItemCountList.Add(int.Parse(line[12]));
			m_HighItemIDList.Add(int.Parse(line[13]));
			m_HighItemCountList.Add(int.Parse(line[14]));
			m_BossType  =  int.Parse(line[15]);
			m_MinLvl  =  int.Parse(line[16]);
			m_MDID  =  int.Parse(line[17]);
			mIsInit = true;
		}

		private string dataRow = string.Empty;
		
        public  int GetId()
        {
            return ID;
        }
    
        private void Init()
        {
           // Column indices must stay the same as in Load. Load must have run first: if dataRow is
           // still empty, Split returns one element and line[1] throws IndexOutOfRangeException.
           string[] line = dataRow.Split('\t');
			m_Totaljifen  =  int.Parse(line[1]);
			m_MopUpLockId  =  int.Parse(line[2]);
			m_TotalStage  =  int.Parse(line[3]);
			m_FlushTime  =  int.Parse(line[4]);
			m_CopySceneId  =  int.Parse(line[5]);
			m_DropBox  =  int.Parse(line[6]);
			m_LowItemIDList.Add(int.Parse(line[7]));
			m_LowItemCountList.Add(int.Parse(line[8]));
			m_LowItemIDList.Add(int.Parse(line[9]));
			m_LowItemCountList.Add(int.Parse(line[10]));
			m_HighItemIDList.Add(int.Parse(line[11]));
			m_HighItemCountList.Add(int.Parse(line[12]));
			m_HighItemIDList.Add(int.Parse(line[13]));
			m_HighItemCountList.Add(int.Parse(line[14]));
			m_BossType  =  int.Parse(line[15]);
			m_MinLvl  =  int.Parse(line[16]);
			m_MDID  =  int.Parse(line[17]);
           mIsInit = true;
           // mIsInit is already true, so the text is never parsed again and can be released.
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	/// <summary>
	/// This adds nothing to DataInstance&lt;Tab_CombatPetBase&gt;.
	/// </summary>
	public class Tab_CombatPetBaseProvider : DataInstance<Tab_CombatPetBase>
	{
	}
}
