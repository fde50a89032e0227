/*
 * Parses one tab-separated row of thirty-one columns into the ID, three integer fields and three
 * fixed-length lists. Columns 4 to 10 fill WeekWeightList with seven entries, columns 11 to 20
 * fill PushLevelList with ten, and columns 21 to 30 fill PushShopIDList with ten, each in column
 * order. Load parses the ID immediately. When DataProvider.IsDelayLoad is set, Load keeps the row,
 * and the first call to any other getter runs Init, which parses columns 1 to 30 and then empties
 * the stored row. Load and Init repeat the same column mapping, so both must change together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_TaiGuRelicBase : IDataUnit
	{
		private int m_ID;
		private int m_ActStartTime;
		private int m_RefMaxNum;
		private int m_RefFreeNum;
		/// <summary>
		/// The lists begin empty and grow only through Add; a list given to a setter replaces the
		/// parsed one.
		/// </summary>
		private List<int> m_WeekWeightList = new List<int>();
		private List<int> m_PushLevelList = new List<int>();
		private List<int> m_PushShopIDList = new List<int>();
		private bool mIsInit;
		
		public int ID
		{
			set { m_ID = value; }
			get { return m_ID;  }
		}
		public int ActStartTime
		{
			set { m_ActStartTime = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_ActStartTime; 
			}
		}
		public int RefMaxNum
		{
			set { m_RefMaxNum = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_RefMaxNum; 
			}
		}
		public int RefFreeNum
		{
			set { m_RefFreeNum = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_RefFreeNum; 
			}
		}
		public List<int> WeekWeightList
		{
			set { m_WeekWeightList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_WeekWeightList; 
			}
		}
		public List<int> PushLevelList
		{
			set { m_PushLevelList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_PushLevelList; 
			}
		}
		public List<int> PushShopIDList
		{
			set { m_PushShopIDList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_PushShopIDList; 
			}
		}
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID =int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			var temp = dataRow.Split('\t');
			m_ID =int.Parse(temp[0]);
			m_ActStartTime =int.Parse(temp[1]);
			m_RefMaxNum =int.Parse(temp[2]);
			m_RefFreeNum =int.Parse(temp[3]);
			// Entry i of WeekWeightList is column 4+i, so index 6 reads column 10.
			m_WeekWeightList.Add(int.Parse(temp[4]));
			m_WeekWeightList.Add(int.Parse(temp[5]));
			m_WeekWeightList.Add(int.Parse(temp[6]));
			m_WeekWeightList.Add(int.Parse(temp[7]));
			m_WeekWeightList.Add(int.Parse(temp[8]));
			m_WeekWeightList.Add(int.Parse(temp[9]));
			m_WeekWeightList.Add(int.Parse(temp[10]));
			// Entry i of PushLevelList is column 11+i; index 0 is column 11 and index 9 is column
			// 20.
			m_PushLevelList.Add(int.Parse(temp[11]));
			m_PushLevelList.Add(int.Parse(temp[12]));
			m_PushLevelList.Add(int.Parse(temp[13]));
			m_PushLevelList.Add(int.Parse(temp[14]));
			m_PushLevelList.Add(int.Parse(temp[15]));
			m_PushLevelList.Add(int.Parse(temp[16]));
			m_PushLevelList.Add(int.Parse(temp[17]));
			m_PushLevelList.Add(int.Parse(temp[18]));
			m_PushLevelList.Add(int.Parse(temp[19]));
			m_PushLevelList.Add(int.Parse(temp[20]));
			// Entry i of PushShopIDList is column 21+i, so index 9 reads column 30. A row with
			// fewer than thirty-one fields makes temp[30] throw IndexOutOfRangeException.
			m_PushShopIDList.Add(int.Parse(temp[21]));
			m_PushShopIDList.Add(int.Parse(temp[22]));
			m_PushShopIDList.Add(int.Parse(temp[23]));
			m_PushShopIDList.Add(int.Parse(temp[24]));
			m_PushShopIDList.Add(int.Parse(temp[25]));
			m_PushShopIDList.Add(int.Parse(temp[26]));
			m_PushShopIDList.Add(int.Parse(temp[27]));
			m_PushShopIDList.Add(int.Parse(temp[28]));
			m_PushShopIDList.Add(int.Parse(temp[29]));
			m_PushShopIDList.Add(int.Parse(temp[30]));
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private void Init()
		{
			// Only columns 1 to 30 are parsed here, since the ID already came from Load. The lists
			// must still be empty for their indices to match the columns.
			var temp = this.dataRow.Split('\t');
			m_ActStartTime =int.Parse(temp[1]);
			m_RefMaxNum =int.Parse(temp[2]);
			m_RefFreeNum =int.Parse(temp[3]);
			m_WeekWeightList.Add(int.Parse(temp[4]));
			m_WeekWeightList.Add(int.Parse(temp[5]));
			m_WeekWeightList.Add(int.Parse(temp[6]));
			m_WeekWeightList.Add(int.Parse(temp[7]));
			m_WeekWeightList.Add(int.Parse(temp[8]));
			m_WeekWeightList.Add(int.Parse(temp[9]));
			m_WeekWeightList.Add(int.Parse(temp[10]));
			m_PushLevelList.Add(int.Parse(temp[11]));
			m_PushLevelList.Add(int.Parse(temp[12]));
			m_PushLevelList.Add(int.Parse(temp[13]));
			m_PushLevelList.Add(int.Parse(temp[14]));
			m_PushLevelList.Add(int.Parse(temp[15]));
			m_PushLevelList.Add(int.Parse(temp[16]));
			m_PushLevelList.Add(int.Parse(temp[17]));
			m_PushLevelList.Add(int.Parse(temp[18]));
			m_PushLevelList.Add(int.Parse(temp[19]));
			m_PushLevelList.Add(int.Parse(temp[20]));
			m_PushShopIDList.Add(int.Parse(temp[21]));
			m_PushShopIDList.Add(int.Parse(temp[22]));
			m_PushShopIDList.Add(int.Parse(temp[23]));
			m_PushShopIDList.Add(int.Parse(temp[24]));
			m_PushShopIDList.Add(int.Parse(temp[25]));
			m_PushShopIDList.Add(int.Parse(temp[26]));
			m_PushShopIDList.Add(int.Parse(temp[27]));
			m_PushShopIDList.Add(int.Parse(temp[28]));
			m_PushShopIDList.Add(int.Parse(temp[29]));
			m_PushShopIDList.Add(int.Parse(temp[30]));
			mIsInit = true;
			// mIsInit stays true from here on, so the stored row is no longer needed and is
			// cleared.
			this.dataRow = string.Empty;
		}
		
		private string dataRow = string.Empty;
	}
	
	public partial class Tab_TaiGuRelicBaseProvider: DataInstance<Tab_TaiGuRelicBase> 
	{
		
	}
}
