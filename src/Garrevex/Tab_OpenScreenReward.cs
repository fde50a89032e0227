//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	using System.Collections.Generic;
	/// <summary>
	/// One row of thirteen tab-separated integer columns: the ID followed by six GiftID/GiftNum
	/// pairs, held in two parallel lists.
	/// </summary>
	public class Tab_OpenScreenReward : IDataUnit
	{
		private bool mIsInit;
		private int m_ID;
		public int ID{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		/// <summary>
		/// GiftIDList[i] and GiftNumList[i] come from the same pair of columns, so after parsing
		/// both lists hold six entries in matching order.
		/// </summary>
		private List<int> m_GiftIDList = new List<int>();
		private List<int> m_GiftNumList = new List<int>();
		
		public List<int> GiftIDList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftIDList;
			}
			set{ m_GiftIDList = value; }
		}
		public List<int> GiftNumList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftNumList;
			}
			set{ m_GiftNumList = value; }
		}
		
		public void Load(string dataRow){
			// Delay-load mode leaves every list to Init; only the ID, taken from the text before
			// the first tab, is parsed here.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			// Pair k (0 to 5) reads columns 1+2k and 2+2k, so k = 2 gives columns 5 and 6. The
			// fields are used instead of the properties so that no getter runs Init mid-parse.
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Index 1 skips the ID, and the pair order must match Load's eager branch.
			int index = 1;
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			m_GiftIDList.Add(int.Parse(fields[index++]));
			m_GiftNumList.Add(int.Parse(fields[index++]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
