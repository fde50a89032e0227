/*
 * Holds one tab-separated row of 43 columns: an integer key, then three pairs of integer lists,
 * each pair an ...IDList and a ...NumList of equal length (9, 5 and 7 entries). Load parses the
 * whole row at once unless DataProvider.IsDelayLoad is set; in that case it stores the raw row and
 * parses only the key. Each list getter checks mIsInit and on its first read calls Init, which
 * fills all six lists from the stored row and then drops it. The ID getter and GetId never trigger
 * Init.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_SYHZaDanPingGuoShow : IDataUnit
	{		
		int m_ID;
		public  int  ID
		{
			get { return m_ID;}
			set { m_ID = value;}
		}	
		/// <summary>
		/// The lists start empty and are only appended to. The setter swaps in another list, and in
		/// delayed mode Init still appends the row's values to whichever list is set when it runs.
		/// </summary>
		List<int> m_FirstRowIDList=new List<int>();
		public  List<int>  FirstRowIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_FirstRowIDList;
			}
			set { m_FirstRowIDList = value;}
		}
		List<int> m_FirstRowNumList=new List<int>();
		public  List<int>  FirstRowNumList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_FirstRowNumList;
			}
			set { m_FirstRowNumList = value;}
		}
		List<int> m_SecondRowIDList=new List<int>();
		public  List<int>  SecondRowIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_SecondRowIDList;
			}
			set { m_SecondRowIDList = value;}
		}
		List<int> m_SecondRowNumList=new List<int>();
		public  List<int>  SecondRowNumList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_SecondRowNumList;
			}
			set { m_SecondRowNumList = value;}
		}
		List<int> m_ThirdRowIDList=new List<int>();
		public  List<int>  ThirdRowIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_ThirdRowIDList;
			}
			set { m_ThirdRowIDList = value;}
		}
		List<int> m_ThirdRowNumList=new List<int>();
		public  List<int>  ThirdRowNumList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_ThirdRowNumList;
			}
			set { m_ThirdRowNumList = value;}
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
				// Only the text before the first tab is parsed here. A row with no tab makes
				// IndexOf return -1 and Substring throw, and a non-numeric key makes int.Parse
				// throw.
				this.m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				// Columns after index 42 are ignored. A row with fewer than 43 columns throws
				// IndexOutOfRangeException partway through, after some lists already hold entries.
				string[] tArray = dataRow.Split('\t');
				m_ID = int.Parse(tArray[0]);
				// FirstRowIDList[i] and FirstRowNumList[i] come from columns 1+i and 10+i; for i =
				// 2 that is columns 3 and 12.
				m_FirstRowIDList.Add(int.Parse(tArray[1]));
				m_FirstRowIDList.Add(int.Parse(tArray[2]));
				m_FirstRowIDList.Add(int.Parse(tArray[3]));
				m_FirstRowIDList.Add(int.Parse(tArray[4]));
				m_FirstRowIDList.Add(int.Parse(tArray[5]));
				m_FirstRowIDList.Add(int.Parse(tArray[6]));
				m_FirstRowIDList.Add(int.Parse(tArray[7]));
				m_FirstRowIDList.Add(int.Parse(tArray[8]));
				m_FirstRowIDList.Add(int.Parse(tArray[9]));
				m_FirstRowNumList.Add(int.Parse(tArray[10]));
				m_FirstRowNumList.Add(int.Parse(tArray[11]));
				m_FirstRowNumList.Add(int.Parse(tArray[12]));
				m_FirstRowNumList.Add(int.Parse(tArray[13]));
				m_FirstRowNumList.Add(int.Parse(tArray[14]));
				m_FirstRowNumList.Add(int.Parse(tArray[15]));
				m_FirstRowNumList.Add(int.Parse(tArray[16]));
				m_FirstRowNumList.Add(int.Parse(tArray[17]));
				m_FirstRowNumList.Add(int.Parse(tArray[18]));
				// Columns 19 to 23 and 24 to 28 give the second pair five entries each, so index i
				// comes from columns 19+i and 24+i.
				m_SecondRowIDList.Add(int.Parse(tArray[19]));
				m_SecondRowIDList.Add(int.Parse(tArray[20]));
				m_SecondRowIDList.Add(int.Parse(tArray[21]));
				m_SecondRowIDList.Add(int.Parse(tArray[22]));
				m_SecondRowIDList.Add(int.Parse(tArray[23]));
				m_SecondRowNumList.Add(int.Parse(tArray[24]));
				m_SecondRowNumList.Add(int.Parse(tArray[25]));
				m_SecondRowNumList.Add(int.Parse(tArray[26]));
				m_SecondRowNumList.Add(int.Parse(tArray[27]));
				m_SecondRowNumList.Add(int.Parse(tArray[28]));
				// Columns 29 to 35 and 36 to 42 give the third pair seven entries each, so index i
				// comes from columns 29+i and 36+i.
				m_ThirdRowIDList.Add(int.Parse(tArray[29]));
				m_ThirdRowIDList.Add(int.Parse(tArray[30]));
				m_ThirdRowIDList.Add(int.Parse(tArray[31]));
				m_ThirdRowIDList.Add(int.Parse(tArray[32]));
				m_ThirdRowIDList.Add(int.Parse(tArray[33]));
				m_ThirdRowIDList.Add(int.Parse(tArray[34]));
				m_ThirdRowIDList.Add(int.Parse(tArray[35]));
				m_ThirdRowNumList.Add(int.Parse(tArray[36]));
				m_ThirdRowNumList.Add(int.Parse(tArray[37]));
				m_ThirdRowNumList.Add(int.Parse(tArray[38]));
				m_ThirdRowNumList.Add(int.Parse(tArray[39]));
				m_ThirdRowNumList.Add(int.Parse(tArray[40]));
				m_ThirdRowNumList.Add(int.Parse(tArray[41]));
				m_ThirdRowNumList.Add(int.Parse(tArray[42]));

				// dataRow stays empty in this path. Without this flag a getter would call Init,
				// split the empty string into one cell and throw at tArray[1].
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
		
			// Needs dataRow to hold the row kept by delayed Load. The column mapping must match
			// Load's eager branch exactly, or the two loading modes give different lists.
			string[] tArray = this.dataRow.Split('\t');
			m_FirstRowIDList.Add(int.Parse(tArray[1]));
			m_FirstRowIDList.Add(int.Parse(tArray[2]));
			m_FirstRowIDList.Add(int.Parse(tArray[3]));
			m_FirstRowIDList.Add(int.Parse(tArray[4]));
			m_FirstRowIDList.Add(int.Parse(tArray[5]));
			m_FirstRowIDList.Add(int.Parse(tArray[6]));
			m_FirstRowIDList.Add(int.Parse(tArray[7]));
			m_FirstRowIDList.Add(int.Parse(tArray[8]));
			m_FirstRowIDList.Add(int.Parse(tArray[9]));
			m_FirstRowNumList.Add(int.Parse(tArray[10]));
			m_FirstRowNumList.Add(int.Parse(tArray[11]));
			m_FirstRowNumList.Add(int.Parse(tArray[12]));
			m_FirstRowNumList.Add(int.Parse(tArray[13]));
			m_FirstRowNumList.Add(int.Parse(tArray[14]));
			m_FirstRowNumList.Add(int.Parse(tArray[15]));
			m_FirstRowNumList.Add(int.Parse(tArray[16]));
			m_FirstRowNumList.Add(int.Parse(tArray[17]));
			m_FirstRowNumList.Add(int.Parse(tArray[18]));
			m_SecondRowIDList.Add(int.Parse(tArray[19]));
			m_SecondRowIDList.Add(int.Parse(tArray[20]));
			m_SecondRowIDList.Add(int.Parse(tArray[21]));
			m_SecondRowIDList.Add(int.Parse(tArray[22]));
			m_SecondRowIDList.Add(int.Parse(tArray[23]));
			m_SecondRowNumList.Add(int.Parse(tArray[24]));
			m_SecondRowNumList.Add(int.Parse(tArray[25]));
			m_SecondRowNumList.Add(int.Parse(tArray[26]));
			m_SecondRowNumList.Add(int.Parse(tArray[27]));
			m_SecondRowNumList.Add(int.Parse(tArray[28]));
			m_ThirdRowIDList.Add(int.Parse(tArray[29]));
			m_ThirdRowIDList.Add(int.Parse(tArray[30]));
			m_ThirdRowIDList.Add(int.Parse(tArray[31]));
			m_ThirdRowIDList.Add(int.Parse(tArray[32]));
			m_ThirdRowIDList.Add(int.Parse(tArray[33]));
			m_ThirdRowIDList.Add(int.Parse(tArray[34]));
			m_ThirdRowIDList.Add(int.Parse(tArray[35]));
			m_ThirdRowNumList.Add(int.Parse(tArray[36]));
			m_ThirdRowNumList.Add(int.Parse(tArray[37]));
			m_ThirdRowNumList.Add(int.Parse(tArray[38]));
			m_ThirdRowNumList.Add(int.Parse(tArray[39]));
			m_ThirdRowNumList.Add(int.Parse(tArray[40]));
			m_ThirdRowNumList.Add(int.Parse(tArray[41]));
			m_ThirdRowNumList.Add(int.Parse(tArray[42]));

			// If any parse above throws, this line is not reached: mIsInit stays false and dataRow
			// is kept, so the next getter runs Init again and appends to the entries already
			// added.
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_SYHZaDanPingGuoShow

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_SYHZaDanPingGuoShow">Tab_SYHZaDanPingGuoShow</see>	
	///</summary>
	public class Tab_SYHZaDanPingGuoShowProvider : DataInstance<Tab_SYHZaDanPingGuoShow>
	{

	}
} //end of namespace
