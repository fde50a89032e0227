/*
 * Holds one tab-separated row of 23 columns: an integer key, three six-entry integer lists, two
 * single integers and a two-entry integer list. Load parses every column at once unless
 * DataProvider.IsDelayLoad is set. In that case it stores the raw row, parses only the key, and
 * each list or integer getter calls Init on its first read. Init fills the fields from the stored
 * row, sets mIsInit and clears the row. ID and GetId never start this parse.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_TaoZhuangModel : IDataUnit
	{		
		int m_ID;
		public  int  ID
		{
			get { return m_ID;}
			set { m_ID = value;}
		}	
		/// <summary>
		/// Starts empty and is filled by appending. The getter returns this same list object, so
		/// changes a caller makes to it stay on this row.
		/// </summary>
		List<int> m_HairModelIDList=new List<int>();
		public  List<int>  HairModelIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_HairModelIDList;
			}
			set { m_HairModelIDList = value;}
		}
		List<int> m_WeaponModelIDList=new List<int>();
		public  List<int>  WeaponModelIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_WeaponModelIDList;
			}
			set { m_WeaponModelIDList = value;}
		}
		List<int> m_CharModelIDList=new List<int>();
		public  List<int>  CharModelIDList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_CharModelIDList;
			}
			set { m_CharModelIDList = value;}
		}
		int m_WingID;
		public  int  WingID
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_WingID;
			}
			set { m_WingID = value;}
		}
		int m_MountID;
		public  int  MountID
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_MountID;
			}
			set { m_MountID = value;}
		}
		List<int> m_PeiShiList=new List<int>();
		public  List<int>  PeiShiList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_PeiShiList;
			}
			set { m_PeiShiList = value;}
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
				// A row without a tab makes IndexOf return -1 and Substring throw.
				this.m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				// Columns 1 to 6, 7 to 12 and 13 to 18 give the three lists six entries each; for
				// example, index i of WeaponModelIDList comes from column 7+i. Columns 19 and 20
				// are single values, and 21 and 22 fill PeiShiList. A row shorter than 23 columns
				// throws partway through.
				string[] tArray = dataRow.Split('\t');
				m_ID = int.Parse(tArray[0]);
				m_HairModelIDList.Add(int.Parse(tArray[1]));
				m_HairModelIDList.Add(int.Parse(tArray[2]));
				m_HairModelIDList.Add(int.Parse(tArray[3]));
				m_HairModelIDList.Add(int.Parse(tArray[4]));
				m_HairModelIDList.Add(int.Parse(tArray[5]));
				m_HairModelIDList.Add(int.Parse(tArray[6]));
				m_WeaponModelIDList.Add(int.Parse(tArray[7]));
				m_WeaponModelIDList.Add(int.Parse(tArray[8]));
				m_WeaponModelIDList.Add(int.Parse(tArray[9]));
				m_WeaponModelIDList.Add(int.Parse(tArray[10]));
				m_WeaponModelIDList.Add(int.Parse(tArray[11]));
				m_WeaponModelIDList.Add(int.Parse(tArray[12]));
				m_CharModelIDList.Add(int.Parse(tArray[13]));
				m_CharModelIDList.Add(int.Parse(tArray[14]));
				m_CharModelIDList.Add(int.Parse(tArray[15]));
				m_CharModelIDList.Add(int.Parse(tArray[16]));
				m_CharModelIDList.Add(int.Parse(tArray[17]));
				m_CharModelIDList.Add(int.Parse(tArray[18]));
				m_WingID = int.Parse(tArray[19]);
				m_MountID = int.Parse(tArray[20]);
				m_PeiShiList.Add(int.Parse(tArray[21]));
				m_PeiShiList.Add(int.Parse(tArray[22]));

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
			// Must mirror the column mapping of Load's eager branch; any shift here makes delayed
			// and eager loading disagree.
			m_HairModelIDList.Add(int.Parse(tArray[1]));
			m_HairModelIDList.Add(int.Parse(tArray[2]));
			m_HairModelIDList.Add(int.Parse(tArray[3]));
			m_HairModelIDList.Add(int.Parse(tArray[4]));
			m_HairModelIDList.Add(int.Parse(tArray[5]));
			m_HairModelIDList.Add(int.Parse(tArray[6]));
			m_WeaponModelIDList.Add(int.Parse(tArray[7]));
			m_WeaponModelIDList.Add(int.Parse(tArray[8]));
			m_WeaponModelIDList.Add(int.Parse(tArray[9]));
			m_WeaponModelIDList.Add(int.Parse(tArray[10]));
			m_WeaponModelIDList.Add(int.Parse(tArray[11]));
			m_WeaponModelIDList.Add(int.Parse(tArray[12]));
			m_CharModelIDList.Add(int.Parse(tArray[13]));
			m_CharModelIDList.Add(int.Parse(tArray[14]));
			m_CharModelIDList.Add(int.Parse(tArray[15]));
			m_CharModelIDList.Add(int.Parse(tArray[16]));
			m_CharModelIDList.Add(int.Parse(tArray[17]));
			m_CharModelIDList.Add(int.Parse(tArray[18]));
			m_WingID = int.Parse(tArray[19]);
			m_MountID = int.Parse(tArray[20]);
			m_PeiShiList.Add(int.Parse(tArray[21]));
			m_PeiShiList.Add(int.Parse(tArray[22]));

			// Reached only after every parse has succeeded. If one throws, mIsInit stays false,
			// the row is kept, and the next read calls Init again on top of the entries already
			// appended.
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_TaoZhuangModel

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_TaoZhuangModel">Tab_TaoZhuangModel</see>	
	///</summary>
	public class Tab_TaoZhuangModelProvider : DataInstance<Tab_TaoZhuangModel>
	{

	}
} //end of namespace
