/*
 * Turns one tab-separated row into an integer ID and a 42-entry integer list, either at Load time
 * or on first use. Load always parses the ID. When DataProvider.IsDelayLoad is true, Load only
 * stores the raw row in dataRow, and the first QualityList read runs Init to split it and fill the
 * list. Both paths set mIsInit, so later reads skip Init, and Init then empties dataRow.
 */
using System.Collections.Generic;

namespace Garrevex
{ 
	public class Tab_JuHunLevelUp : IDataUnit
	{
		int m_ID;
		bool mIsInit;

		/// <summary>
		/// Returns m_ID without calling Init, because Load sets the ID in both modes; reading it
		/// never forces the rest of the row to be parsed.
		/// </summary>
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
		
		public List<int> QualityList
		{
			get
			{
				// Parses the stored row on the first read after a delayed Load; every later read
				// returns the same list instance.
				if(!mIsInit) 
				{
					Init();	
				}
				return m_QualityList;
			}
			set
			{
				m_QualityList = value;
			}
		}
		

		/// <summary>
		/// Needs at least 43 columns: column 0 is the ID and columns 1 to 42 fill QualityList, and
		/// any later columns are ignored. A short row throws IndexOutOfRangeException, and a blank
		/// or non-numeric cell makes int.Parse throw.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Keeps only the text before the first tab: for a row starting 17 then a tab,
				// IndexOf returns 2 and Substring(0, 2) gives 17. With no tab, IndexOf is -1 and
				// Substring throws ArgumentOutOfRangeException.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			var datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			// QualityList[i] is column i+1, so entry 0 is datas[1] and entry 41 is datas[42]. Add
			// appends, so an instance must be loaded once to hold exactly 42 entries.
			m_QualityList.Add(int.Parse(datas[1]));
			m_QualityList.Add(int.Parse(datas[2]));
			m_QualityList.Add(int.Parse(datas[3]));
			m_QualityList.Add(int.Parse(datas[4]));
			m_QualityList.Add(int.Parse(datas[5]));
			m_QualityList.Add(int.Parse(datas[6]));
			m_QualityList.Add(int.Parse(datas[7]));
			m_QualityList.Add(int.Parse(datas[8]));
			m_QualityList.Add(int.Parse(datas[9]));
			m_QualityList.Add(int.Parse(datas[10]));
			m_QualityList.Add(int.Parse(datas[11]));
			m_QualityList.Add(int.Parse(datas[12]));
			m_QualityList.Add(int.Parse(datas[13]));
			m_QualityList.Add(int.Parse(datas[14]));
			m_QualityList.Add(int.Parse(datas[15]));
			m_QualityList.Add(int.Parse(datas[16]));
			m_QualityList.Add(int.Parse(datas[17]));
			m_QualityList.Add(int.Parse(datas[18]));
			m_QualityList.Add(int.Parse(datas[19]));
			m_QualityList.Add(int.Parse(datas[20]));
			m_QualityList.Add(int.Parse(datas[21]));
			m_QualityList.Add(int.Parse(datas[22]));
			m_QualityList.Add(int.Parse(datas[23]));
			m_QualityList.Add(int.Parse(datas[24]));
			m_QualityList.Add(int.Parse(datas[25]));
			m_QualityList.Add(int.Parse(datas[26]));
			m_QualityList.Add(int.Parse(datas[27]));
			m_QualityList.Add(int.Parse(datas[28]));
			m_QualityList.Add(int.Parse(datas[29]));
			m_QualityList.Add(int.Parse(datas[30]));
			m_QualityList.Add(int.Parse(datas[31]));
			m_QualityList.Add(int.Parse(datas[32]));
			m_QualityList.Add(int.Parse(datas[33]));
			m_QualityList.Add(int.Parse(datas[34]));
			m_QualityList.Add(int.Parse(datas[35]));
			m_QualityList.Add(int.Parse(datas[36]));
			m_QualityList.Add(int.Parse(datas[37]));
			m_QualityList.Add(int.Parse(datas[38]));
			m_QualityList.Add(int.Parse(datas[39]));
			m_QualityList.Add(int.Parse(datas[40]));
			m_QualityList.Add(int.Parse(datas[41]));
			m_QualityList.Add(int.Parse(datas[42]));
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}
		
		List<int> m_QualityList = new List<int>();
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_QualityList.Add(int.Parse(datas[1]));
			m_QualityList.Add(int.Parse(datas[2]));
			m_QualityList.Add(int.Parse(datas[3]));
			m_QualityList.Add(int.Parse(datas[4]));
			m_QualityList.Add(int.Parse(datas[5]));
			m_QualityList.Add(int.Parse(datas[6]));
			m_QualityList.Add(int.Parse(datas[7]));
			m_QualityList.Add(int.Parse(datas[8]));
			m_QualityList.Add(int.Parse(datas[9]));
			m_QualityList.Add(int.Parse(datas[10]));
			m_QualityList.Add(int.Parse(datas[11]));
			m_QualityList.Add(int.Parse(datas[12]));
			m_QualityList.Add(int.Parse(datas[13]));
			m_QualityList.Add(int.Parse(datas[14]));
			m_QualityList.Add(int.Parse(datas[15]));
			m_QualityList.Add(int.Parse(datas[16]));
			m_QualityList.Add(int.Parse(datas[17]));
			m_QualityList.Add(int.Parse(datas[18]));
			m_QualityList.Add(int.Parse(datas[19]));
			m_QualityList.Add(int.Parse(datas[20]));
			m_QualityList.Add(int.Parse(datas[21]));
			m_QualityList.Add(int.Parse(datas[22]));
			m_QualityList.Add(int.Parse(datas[23]));
			m_QualityList.Add(int.Parse(datas[24]));
			m_QualityList.Add(int.Parse(datas[25]));
			m_QualityList.Add(int.Parse(datas[26]));
			m_QualityList.Add(int.Parse(datas[27]));
			m_QualityList.Add(int.Parse(datas[28]));
			m_QualityList.Add(int.Parse(datas[29]));
			m_QualityList.Add(int.Parse(datas[30]));
			m_QualityList.Add(int.Parse(datas[31]));
			m_QualityList.Add(int.Parse(datas[32]));
			m_QualityList.Add(int.Parse(datas[33]));
			m_QualityList.Add(int.Parse(datas[34]));
			m_QualityList.Add(int.Parse(datas[35]));
			m_QualityList.Add(int.Parse(datas[36]));
			m_QualityList.Add(int.Parse(datas[37]));
			m_QualityList.Add(int.Parse(datas[38]));
			m_QualityList.Add(int.Parse(datas[39]));
			m_QualityList.Add(int.Parse(datas[40]));
			m_QualityList.Add(int.Parse(datas[41]));
			m_QualityList.Add(int.Parse(datas[42]));
			mIsInit = true;
			// Releases the raw row once every value sits in fields; mIsInit, set just above, keeps
			// Init from running on this empty string.
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

	/// <summary>
	/// Declares no members; everything it does comes from DataInstance over Tab_JuHunLevelUp.
	/// </summary>
	public class Tab_JuHunLevelUpProvider : DataInstance<Tab_JuHunLevelUp>
	{
	}

}
