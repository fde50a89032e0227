/*
 * Holds one tab-separated row of an integer key followed by twelve integers, which are stored in
 * UseParamList in column order. Load parses them at once unless DataProvider.IsDelayLoad is set.
 * In that case only the key is read, and Init fills the list on the first UseParamList read, then
 * clears the stored row.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_TipsEquipList : IDataUnit
	{		
		int m_Id;
		public  int  Id
		{
			get { return m_Id;}
			set { m_Id = value;}
		}	
		List<int> m_UseParamList=new List<int>();
		public  List<int>  UseParamList
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_UseParamList;
			}
			set { m_UseParamList = value;}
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
				// Without a tab in the row, IndexOf returns -1 and Substring throws.
				this.m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				string[] tArray = dataRow.Split('\t');
				m_Id = int.Parse(tArray[0]);
				// Column 1+i becomes UseParamList[i], so index 0 is column 1 and index 11 is
				// column 12. A row with fewer than 13 columns throws partway, leaving the earlier
				// values in the list.
				m_UseParamList.Add(int.Parse(tArray[1]));
				m_UseParamList.Add(int.Parse(tArray[2]));
				m_UseParamList.Add(int.Parse(tArray[3]));
				m_UseParamList.Add(int.Parse(tArray[4]));
				m_UseParamList.Add(int.Parse(tArray[5]));
				m_UseParamList.Add(int.Parse(tArray[6]));
				m_UseParamList.Add(int.Parse(tArray[7]));
				m_UseParamList.Add(int.Parse(tArray[8]));
				m_UseParamList.Add(int.Parse(tArray[9]));
				m_UseParamList.Add(int.Parse(tArray[10]));
				m_UseParamList.Add(int.Parse(tArray[11]));
				m_UseParamList.Add(int.Parse(tArray[12]));

				mIsInit = true;
			}
		}
		
		public int GetId()
		{
			return this.Id;
		}

		bool mIsInit=false;
		void Init()
		{
		
			// Grows the list from 0 to 12 entries, using the same column order as the eager branch
			// of Load.
			string[] tArray = this.dataRow.Split('\t');
			m_UseParamList.Add(int.Parse(tArray[1]));
			m_UseParamList.Add(int.Parse(tArray[2]));
			m_UseParamList.Add(int.Parse(tArray[3]));
			m_UseParamList.Add(int.Parse(tArray[4]));
			m_UseParamList.Add(int.Parse(tArray[5]));
			m_UseParamList.Add(int.Parse(tArray[6]));
			m_UseParamList.Add(int.Parse(tArray[7]));
			m_UseParamList.Add(int.Parse(tArray[8]));
			m_UseParamList.Add(int.Parse(tArray[9]));
			m_UseParamList.Add(int.Parse(tArray[10]));
			m_UseParamList.Add(int.Parse(tArray[11]));
			m_UseParamList.Add(int.Parse(tArray[12]));

			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_TipsEquipList

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_TipsEquipList">Tab_TipsEquipList</see>	
	///</summary>
	public class Tab_TipsEquipListProvider : DataInstance<Tab_TipsEquipList>
	{

	}
} //end of namespace
