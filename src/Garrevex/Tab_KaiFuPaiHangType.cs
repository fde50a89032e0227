/*
 * Turns one tab-separated row of at least 29 columns into an ID, a label, an index, a bind flag
 * and six lists that are read in parallel. Load parses the ID in both modes. When
 * DataProvider.IsDelayLoad is true, the rest waits for Init, which the first read of any other
 * property triggers. Job rewards come as id-name pairs and general rewards as id-count-name
 * triples, so entries at the same index in related lists describe the same reward.
 */
using System.Collections.Generic;

namespace Garrevex
{ 
	public class Tab_KaiFuPaiHangType : IDataUnit
	{
		int m_ID;
		string m_Label;
		int m_PaiHangIndex;
		bool m_IsBind;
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
		
		public List<int> GoalList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_GoalList;
			}
			set
			{
				m_GoalList = value;
			}
		}
		
		public string Label
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_Label;
			}
			set
			{
				m_Label = value;
			}
		}
		
		public int PaiHangIndex
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_PaiHangIndex;
			}
			set
			{
				m_PaiHangIndex = value;
			}
		}
		
		public List<int> RewardByJobList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RewardByJobList;
			}
			set
			{
				m_RewardByJobList = value;
			}
		}
		
		public List<string> RewardByJobNameList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RewardByJobNameList;
			}
			set
			{
				m_RewardByJobNameList = value;
			}
		}
		
		public List<int> RewardList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RewardList;
			}
			set
			{
				m_RewardList = value;
			}
		}
		
		public List<int> RewardNumList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RewardNumList;
			}
			set
			{
				m_RewardNumList = value;
			}
		}
		
		public List<string> RewardNameList
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_RewardNameList;
			}
			set
			{
				m_RewardNameList = value;
			}
		}
		
		public bool IsBind
		{
			get
			{
				if(!mIsInit) 
				{
					Init();	
				}
				return m_IsBind;
			}
			set
			{
				m_IsBind = value;
			}
		}
		

		/// <summary>
		/// Needs columns 0 to 28; a shorter row throws IndexOutOfRangeException, and a blank
		/// numeric cell makes int.Parse throw FormatException.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// ID is the text before the first tab; on a row with no tab, IndexOf returns -1
				// and Substring throws.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			var datas = dataRow.Split('\t');
			m_ID = int.Parse(datas[0]);
			// Columns 1 and 2 give the two GoalList entries.
			m_GoalList.Add(int.Parse(datas[1]));
			m_GoalList.Add(int.Parse(datas[2]));
			m_Label = datas[3];
			m_PaiHangIndex = int.Parse(datas[4]);
			// Columns 5 to 12 alternate id and name: for k from 0 to 3, RewardByJobList[k] is
			// datas[5+2k] and RewardByJobNameList[k] is datas[6+2k], so both lists end with four
			// entries.
			m_RewardByJobList.Add(int.Parse(datas[5]));
			m_RewardByJobNameList.Add(datas[6]);
			m_RewardByJobList.Add(int.Parse(datas[7]));
			m_RewardByJobNameList.Add(datas[8]);
			m_RewardByJobList.Add(int.Parse(datas[9]));
			m_RewardByJobNameList.Add(datas[10]);
			m_RewardByJobList.Add(int.Parse(datas[11]));
			m_RewardByJobNameList.Add(datas[12]);
			// Columns 13 to 27 are five triples: for k from 0 to 4, RewardList[k] is datas[13+3k],
			// RewardNumList[k] is datas[14+3k] and RewardNameList[k] is datas[15+3k]. For k = 2
			// that is columns 19, 20 and 21.
			m_RewardList.Add(int.Parse(datas[13]));
			m_RewardNumList.Add(int.Parse(datas[14]));
			m_RewardNameList.Add(datas[15]);
			m_RewardList.Add(int.Parse(datas[16]));
			m_RewardNumList.Add(int.Parse(datas[17]));
			m_RewardNameList.Add(datas[18]);
			m_RewardList.Add(int.Parse(datas[19]));
			m_RewardNumList.Add(int.Parse(datas[20]));
			m_RewardNameList.Add(datas[21]);
			m_RewardList.Add(int.Parse(datas[22]));
			m_RewardNumList.Add(int.Parse(datas[23]));
			m_RewardNameList.Add(datas[24]);
			m_RewardList.Add(int.Parse(datas[25]));
			m_RewardNumList.Add(int.Parse(datas[26]));
			m_RewardNameList.Add(datas[27]);
			// Compares the upper-cased cell with TRUE, so true, True and TRUE give true, while 1,
			// yes or an empty cell give false. The 1/0 step yields the same result as the
			// comparison itself.
			m_IsBind = (datas[28].ToUpper().Equals("TRUE")?1:0)==1;
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}
		
		List<int> m_GoalList = new List<int>();
		List<int> m_RewardByJobList = new List<int>();
		List<string> m_RewardByJobNameList = new List<string>();
		List<int> m_RewardList = new List<int>();
		List<int> m_RewardNumList = new List<int>();
		List<string> m_RewardNameList = new List<string>();
		
		void Init()
		{
			var datas = dataRow.Split('\t');
			m_GoalList.Add(int.Parse(datas[1]));
			m_GoalList.Add(int.Parse(datas[2]));
			m_Label = datas[3];
			m_PaiHangIndex = int.Parse(datas[4]);
			m_RewardByJobList.Add(int.Parse(datas[5]));
			m_RewardByJobNameList.Add(datas[6]);
			m_RewardByJobList.Add(int.Parse(datas[7]));
			m_RewardByJobNameList.Add(datas[8]);
			m_RewardByJobList.Add(int.Parse(datas[9]));
			m_RewardByJobNameList.Add(datas[10]);
			m_RewardByJobList.Add(int.Parse(datas[11]));
			m_RewardByJobNameList.Add(datas[12]);
			m_RewardList.Add(int.Parse(datas[13]));
			m_RewardNumList.Add(int.Parse(datas[14]));
			m_RewardNameList.Add(datas[15]);
			m_RewardList.Add(int.Parse(datas[16]));
			m_RewardNumList.Add(int.Parse(datas[17]));
			m_RewardNameList.Add(datas[18]);
			m_RewardList.Add(int.Parse(datas[19]));
			m_RewardNumList.Add(int.Parse(datas[20]));
			m_RewardNameList.Add(datas[21]);
			m_RewardList.Add(int.Parse(datas[22]));
			m_RewardNumList.Add(int.Parse(datas[23]));
			m_RewardNameList.Add(datas[24]);
			m_RewardList.Add(int.Parse(datas[25]));
			m_RewardNumList.Add(int.Parse(datas[26]));
			m_RewardNameList.Add(datas[27]);
			m_IsBind = (datas[28].ToUpper().Equals("TRUE")?1:0)==1;
			mIsInit = true;
			// Releases the raw row; mIsInit is already true, so no getter calls Init on the empty
			// string.
			dataRow = string.Empty;
		}
		
		string dataRow = string.Empty;
	}

	/// <summary>
	/// Declares no members; its behaviour comes from DataInstance over Tab_KaiFuPaiHangType.
	/// </summary>
	public class Tab_KaiFuPaiHangTypeProvider : DataInstance<Tab_KaiFuPaiHangType>
	{
	}

}
