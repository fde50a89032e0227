/*
 * Turns one tab-separated row into an ID, a second integer, two five-entry integer lists and a
 * trailing integer. With DataProvider.IsDelayLoad set, Load parses only the leading ID and stores
 * the row. The first read of any other property then runs Init, which parses the stored text, sets
 * mIsInit and clears the text. Otherwise Load fills every field at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_CollectActivity : IDataUnit
	{
		public  int  ID  // ID
		{
			get{ return m_ID; }
                set { m_ID = value;}
		}
		private int m_ID;
		
		public  int  DropDescID  // DropDescID
		{
			get{ if(!mIsInit){Init();} return m_DropDescID; }
                set { m_DropDescID = value;}
		}
		private int m_DropDescID;
		
		/// <summary>
		/// ShowItemIDList[i] comes from column 2+i and ShowItemNumList[i] from column 7+i, so index
		/// 4 pairs column 6 with column 11.
		/// </summary>
		public  List<int>  ShowItemIDList  // 物品ID
		{
			get{ if(!mIsInit){Init();} return m_ShowItemIDList; }
                set { m_ShowItemIDList = value;}
		}
		private List<int>  m_ShowItemIDList = new List<int>();
		
		public  List<int>  ShowItemNumList  // 数量
		{
			get{ if(!mIsInit){Init();} return m_ShowItemNumList; }
                set { m_ShowItemNumList = value;}
		}
		private List<int>  m_ShowItemNumList = new List<int>();
		
		public  int  SumItem  // 物品数量条序号
		{
			get{ if(!mIsInit){Init();} return m_SumItem; }
                set { m_SumItem = value;}
		}
		private int m_SumItem;
		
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
			// The row needs at least 13 columns and later ones are ignored. A missing column
			// throws IndexOutOfRangeException and a non-numeric cell throws FormatException.
			string[] line = dataRow.Split('\t');
			m_ID  =  int.Parse(line[0]);
			m_DropDescID  =  int.Parse(line[1]);
			m_ShowItemIDList.Add(int.Parse(line[2]));
			m_ShowItemIDList.Add(int.Parse(line[3]));
			m_ShowItemIDList.Add(int.Parse(line[4]));
			m_ShowItemIDList.Add(int.Parse(line[5]));
			m_ShowItemIDList.Add(int.Parse(line[6]));
			m_ShowItemNumList.Add(int.Parse(line[7]));
			m_ShowItemNumList.Add(int.Parse(line[8]));
			m_ShowItemNumList.Add(int.Parse(line[9]));
			m_ShowItemNumList.Add(int.Parse(line[10]));
			m_ShowItemNumList.Add(int.Parse(line[11]));
			m_SumItem  =  int.Parse(line[12]);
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
			m_DropDescID  =  int.Parse(line[1]);
			m_ShowItemIDList.Add(int.Parse(line[2]));
			m_ShowItemIDList.Add(int.Parse(line[3]));
			m_ShowItemIDList.Add(int.Parse(line[4]));
			m_ShowItemIDList.Add(int.Parse(line[5]));
			m_ShowItemIDList.Add(int.Parse(line[6]));
			m_ShowItemNumList.Add(int.Parse(line[7]));
			m_ShowItemNumList.Add(int.Parse(line[8]));
			m_ShowItemNumList.Add(int.Parse(line[9]));
			m_ShowItemNumList.Add(int.Parse(line[10]));
			m_ShowItemNumList.Add(int.Parse(line[11]));
			m_SumItem  =  int.Parse(line[12]);
           mIsInit = true;
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	public class Tab_CollectActivityProvider : DataInstance<Tab_CollectActivity>
	{
	}
}
