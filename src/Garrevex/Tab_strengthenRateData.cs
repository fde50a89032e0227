/*
 * Holds one tab-separated row of nine columns: an integer key, a Level integer and seven integers
 * collected into RateList. Load parses it all at once unless DataProvider.IsDelayLoad is set; in
 * that case Init parses everything but the key on the first read of RateList or Level.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_StrengthenRate : IDataUnit
	{		
		int m_ID;
		public  int  ID
		{
			get { return m_ID;}
			set { m_ID = value;}
		}	
		List<int> m_RateList=new List<int>();
		public  List<int>  RateList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_RateList;
			}
			set { m_RateList = value;}
		}
		int m_Level;
		public  int  Level
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_Level;
			}
			set { m_Level = value;}
		}
		string dataRow=string.Empty;
		/// <summary>
		/// 暂时把加载分成2部分
		/// </summary>
		//拆分析加载
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				this.m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				string[] tArray = dataRow.Split('\t');
				m_ID = int.Parse(tArray[0]);
				// Level comes from column 1 even though RateList is declared first; the rates
				// start at column 2.
				m_Level = int.Parse(tArray[1]);
				// Column 2+i becomes RateList[i], giving seven entries from columns 2 to 8; a
				// shorter row throws partway.
				m_RateList.Add(int.Parse(tArray[2]));
				m_RateList.Add(int.Parse(tArray[3]));
				m_RateList.Add(int.Parse(tArray[4]));
				m_RateList.Add(int.Parse(tArray[5]));
				m_RateList.Add(int.Parse(tArray[6]));
				m_RateList.Add(int.Parse(tArray[7]));
				m_RateList.Add(int.Parse(tArray[8]));

				mIsInit = true;
			}
		}
		
		public int GetId()
		{
			return this.ID;
		}

		bool mIsInit=false;
		void Init()
		{
		
			string[] tArray = this.dataRow.Split('\t');
			// Keeps the eager branch's column order, so Level is column 1 and RateList takes
			// columns 2 to 8 here as well.
			m_Level = int.Parse(tArray[1]);
			m_RateList.Add(int.Parse(tArray[2]));
			m_RateList.Add(int.Parse(tArray[3]));
			m_RateList.Add(int.Parse(tArray[4]));
			m_RateList.Add(int.Parse(tArray[5]));
			m_RateList.Add(int.Parse(tArray[6]));
			m_RateList.Add(int.Parse(tArray[7]));
			m_RateList.Add(int.Parse(tArray[8]));

			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_StrengthenRate

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_StrengthenRate">Tab_StrengthenRate</see>	
	///</summary>
	public class Tab_StrengthenRateProvider : DataInstance<Tab_StrengthenRate>
	{

	}
} //end of namespace
