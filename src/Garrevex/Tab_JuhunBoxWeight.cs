/*
 * Turns one tab-separated row into an integer ID, an UnLockLevel and a 13-entry WeightList. The
 * parsing happens in Load, or, when DataProvider.IsDelayLoad is true, in Init on the first read of
 * UnLockLevel or WeightList. ID is parsed in both modes and never triggers Init.
 */
using System.Collections.Generic;

namespace Garrevex
{ 
	public class Tab_JuhunBoxWeight : IDataUnit
	{
		int m_ID;
		int m_UnLockLevel;
		bool mIsInit;

		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		
		public int UnLockLevel
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_UnLockLevel;
			}
			set
			{
				m_UnLockLevel = value;
			}
		}
		
		public List<int> WeightList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_WeightList;
			}
			set
			{
				m_WeightList = value;
			}
		}
		

		/// <summary>
		/// Needs at least 15 columns: 0 is the ID, 1 is UnLockLevel and 2 to 14 are the weights.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			var datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			m_UnLockLevel = int.Parse(datas[1]);
			// WeightList[i] is column i+2: entry 0 comes from datas[2] and entry 12 from
			// datas[14]. Add appends, so one Load per instance keeps 13 entries.
			m_WeightList.Add(int.Parse(datas[2]));
			m_WeightList.Add(int.Parse(datas[3]));
			m_WeightList.Add(int.Parse(datas[4]));
			m_WeightList.Add(int.Parse(datas[5]));
			m_WeightList.Add(int.Parse(datas[6]));
			m_WeightList.Add(int.Parse(datas[7]));
			m_WeightList.Add(int.Parse(datas[8]));
			m_WeightList.Add(int.Parse(datas[9]));
			m_WeightList.Add(int.Parse(datas[10]));
			m_WeightList.Add(int.Parse(datas[11]));
			m_WeightList.Add(int.Parse(datas[12]));
			m_WeightList.Add(int.Parse(datas[13]));
			m_WeightList.Add(int.Parse(datas[14]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}
		
		List<int> m_WeightList = new List<int>();
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_UnLockLevel = int.Parse(datas[1]);
			m_WeightList.Add(int.Parse(datas[2]));
			m_WeightList.Add(int.Parse(datas[3]));
			m_WeightList.Add(int.Parse(datas[4]));
			m_WeightList.Add(int.Parse(datas[5]));
			m_WeightList.Add(int.Parse(datas[6]));
			m_WeightList.Add(int.Parse(datas[7]));
			m_WeightList.Add(int.Parse(datas[8]));
			m_WeightList.Add(int.Parse(datas[9]));
			m_WeightList.Add(int.Parse(datas[10]));
			m_WeightList.Add(int.Parse(datas[11]));
			m_WeightList.Add(int.Parse(datas[12]));
			m_WeightList.Add(int.Parse(datas[13]));
			m_WeightList.Add(int.Parse(datas[14]));
			mIsInit = true;
			// Releases the raw row after parsing; mIsInit is already true, so Init does not run on
			// it again.
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

	/// <summary>
	/// Declares no members; its behaviour comes from DataInstance over Tab_JuhunBoxWeight.
	/// </summary>
	public class Tab_JuhunBoxWeightProvider : DataInstance<Tab_JuhunBoxWeight>
	{
	}

}
