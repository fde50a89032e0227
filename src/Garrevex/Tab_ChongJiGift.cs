/*
 * Turns one tab-separated row into a gift record: an ID, two integers, a pair of special item
 * lists, a pair of item lists and four trailing integers. Ids and counts alternate in the row, so
 * each list pair is filled two cells at a time. When DataProvider.IsDelayLoad is set, Load keeps
 * the raw row and parses only the ID. The first read of another property then calls Init to parse
 * the rest, set mIsInit and drop the text. Otherwise Load parses the whole row at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ChongJiGift : IDataUnit
	{
		/// <summary>
		/// This is a static shortcut to DataInstance&lt;Tab_ChongJiGift&gt;.Instance.
		/// </summary>
		public static DataInstance<Tab_ChongJiGift> Instance
		{
			get { return DataInstance<Tab_ChongJiGift>.Instance; }
		}

		public  int  Id  // 组合礼包ID
		{
			// This is read without an Init check because both Load paths set m_Id, which lets
			// GetId avoid a full parse.
			get{ return m_Id; }
                set { m_Id = value;}
		}
		private int m_Id;
		
		public  int  MDIndex  // 类型
		{
			get{ if(!mIsInit){Init();} return m_MDIndex; }
                // Setters leave mIsInit alone, so in delay mode a value set before the first
                // getter read is replaced when that read runs Init.
                set { m_MDIndex = value;}
		}
		private int m_MDIndex;
		
		public  int  RmbId  // 对应6元充值商品ID
		{
			get{ if(!mIsInit){Init();} return m_RmbId; }
                set { m_RmbId = value;}
		}
		private int m_RmbId;
		
		/// <summary>
		/// There are two entries: SpecialItemIdList[i] comes from column 3+2i and
		/// SpecialItemCountList[i] from column 4+2i.
		/// </summary>
		public  List<int>  SpecialItemIdList  // 特殊充值赠送道具ID
		{
			get{ if(!mIsInit){Init();} return m_SpecialItemIdList; }
                set { m_SpecialItemIdList = value;}
		}
		private List<int>  m_SpecialItemIdList = new List<int>();
		
		public  List<int>  SpecialItemCountList  // 特殊充值赠送道具数量
		{
			get{ if(!mIsInit){Init();} return m_SpecialItemCountList; }
                set { m_SpecialItemCountList = value;}
		}
		private List<int>  m_SpecialItemCountList = new List<int>();
		
		/// <summary>
		/// There are thirteen entries: ItemIdList[i] comes from column 7+2i and ItemCountList[i]
		/// from column 8+2i, so index 12 reads columns 31 and 32.
		/// </summary>
		public  List<int>  ItemIdList  // 赠送道具ID
		{
			get{ if(!mIsInit){Init();} return m_ItemIdList; }
                set { m_ItemIdList = value;}
		}
		private List<int>  m_ItemIdList = new List<int>();
		
		public  List<int>  ItemCountList  // 赠送道具数量
		{
			get{ if(!mIsInit){Init();} return m_ItemCountList; }
                set { m_ItemCountList = value;}
		}
		private List<int>  m_ItemCountList = new List<int>();
		
		public  int  Level  // 赠送宠物等级
		{
			get{ if(!mIsInit){Init();} return m_Level; }
                set { m_Level = value;}
		}
		private int m_Level;
		
		public  int  ZhuanZhi  // 宠物转职
		{
			get{ if(!mIsInit){Init();} return m_ZhuanZhi; }
                set { m_ZhuanZhi = value;}
		}
		private int m_ZhuanZhi;
		
		public  int  ShowType  // 展示宠物类型。0:输出 1:奶 2:坦 3:控 4:辅
		{
			get{ if(!mIsInit){Init();} return m_ShowType; }
                set { m_ShowType = value;}
		}
		private int m_ShowType;
		
		public  int  ShowID  // 对应宠物的资源ID
		{
			get{ if(!mIsInit){Init();} return m_ShowID; }
                set { m_ShowID = value;}
		}
		private int m_ShowID;
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row without a tab makes IndexOf return -1, and Substring(0, -1) then throws
				// ArgumentOutOfRangeException.
				m_Id  =  int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// The row needs at least 37 columns and later ones are ignored. A missing column
			// throws IndexOutOfRangeException and a non-numeric cell throws FormatException.
			string[] line = dataRow.Split('\t');
			m_Id  =  int.Parse(line[0]);
			m_MDIndex  =  int.Parse(line[1]);
			m_RmbId  =  int.Parse(line[2]);
			// Each id Add is followed by the count from the next column, which keeps both lists of
			// a pair the same length and aligned by index.
			m_SpecialItemIdList.Add(int.Parse(line[3]));
			m_SpecialItemCountList.Add(int.Parse(line[4]));
			m_SpecialItemIdList.Add(int.Parse(line[5]));
			m_SpecialItemCountList.Add(int.Parse(line[6]));
			m_ItemIdList.Add(int.Parse(line[7]));
			m_ItemCountList.Add(int.Parse(line[8]));
			m_ItemIdList.Add(int.Parse(line[9]));
			m_ItemCountList.Add(int.Parse(line[10]));
			m_ItemIdList.Add(int.Parse(line[11]));
			m_ItemCountList.Add(int.Parse(line[12]));
			m_ItemIdList.Add(int.Parse(line[13]));
			m_ItemCountList.Add(int.Parse(line[14]));
			m_ItemIdList.Add(int.Parse(line[15]));
			m_ItemCountList.Add(int.Parse(line[16]));
			m_ItemIdList.Add(int.Parse(line[17]));
			m_ItemCountList.Add(int.Parse(line[18]));
			m_ItemIdList.Add(int.Parse(line[19]));
			m_ItemCountList.Add(int.Parse(line[20]));
			m_ItemIdList.Add(int.Parse(line[21]));
			m_ItemCountList.Add(int.Parse(line[22]));
			m_ItemIdList.Add(int.Parse(line[23]));
			m_ItemCountList.Add(int.Parse(line[24]));
			m_ItemIdList.Add(int.Parse(line[25]));
			m_ItemCountList.Add(int.Parse(line[26]));
			m_ItemIdList.Add(int.Parse(line[27]));
			m_ItemCountList.Add(int.Parse(line[28]));
			m_ItemIdList.Add(int.Parse(line[29]));
			m_ItemCountList.Add(int.Parse(line[30]));
			m_ItemIdList.Add(int.Parse(line[31]));
			m_ItemCountList.Add(int.Parse(line[32]));
			m_Level  =  int.Parse(line[33]);
			m_ZhuanZhi  =  int.Parse(line[34]);
			m_ShowType  =  int.Parse(line[35]);
			m_ShowID  =  int.Parse(line[36]);
			mIsInit = true;
		}

		private string dataRow = string.Empty;
		
        public  int GetId()
        {
            return Id;
        }
    
        private void Init()
        {
           // Column indices must stay the same as in Load. Load must have run first: if dataRow is
           // still empty, Split returns one element and line[1] throws IndexOutOfRangeException.
           string[] line = dataRow.Split('\t');
			m_MDIndex  =  int.Parse(line[1]);
			m_RmbId  =  int.Parse(line[2]);
			m_SpecialItemIdList.Add(int.Parse(line[3]));
			m_SpecialItemCountList.Add(int.Parse(line[4]));
			m_SpecialItemIdList.Add(int.Parse(line[5]));
			m_SpecialItemCountList.Add(int.Parse(line[6]));
			m_ItemIdList.Add(int.Parse(line[7]));
			m_ItemCountList.Add(int.Parse(line[8]));
			m_ItemIdList.Add(int.Parse(line[9]));
			m_ItemCountList.Add(int.Parse(line[10]));
			m_ItemIdList.Add(int.Parse(line[11]));
			m_ItemCountList.Add(int.Parse(line[12]));
			m_ItemIdList.Add(int.Parse(line[13]));
			m_ItemCountList.Add(int.Parse(line[14]));
			m_ItemIdList.Add(int.Parse(line[15]));
			m_ItemCountList.Add(int.Parse(line[16]));
			m_ItemIdList.Add(int.Parse(line[17]));
			m_ItemCountList.Add(int.Parse(line[18]));
			m_ItemIdList.Add(int.Parse(line[19]));
			m_ItemCountList.Add(int.Parse(line[20]));
			m_ItemIdList.Add(int.Parse(line[21]));
			m_ItemCountList.Add(int.Parse(line[22]));
			m_ItemIdList.Add(int.Parse(line[23]));
			m_ItemCountList.Add(int.Parse(line[24]));
			m_ItemIdList.Add(int.Parse(line[25]));
			m_ItemCountList.Add(int.Parse(line[26]));
			m_ItemIdList.Add(int.Parse(line[27]));
			m_ItemCountList.Add(int.Parse(line[28]));
			m_ItemIdList.Add(int.Parse(line[29]));
			m_ItemCountList.Add(int.Parse(line[30]));
			m_ItemIdList.Add(int.Parse(line[31]));
			m_ItemCountList.Add(int.Parse(line[32]));
			m_Level  =  int.Parse(line[33]);
			m_ZhuanZhi  =  int.Parse(line[34]);
			m_ShowType  =  int.Parse(line[35]);
			m_ShowID  =  int.Parse(line[36]);
           mIsInit = true;
           // mIsInit is already true, so the text is never parsed again and can be released.
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	/// <summary>
	/// This adds nothing to DataInstance&lt;Tab_ChongJiGift&gt;.
	/// </summary>
	public class Tab_ChongJiGiftProvider : DataInstance<Tab_ChongJiGift>
	{
	}
}
