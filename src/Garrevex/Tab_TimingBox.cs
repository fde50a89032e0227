/*
 * Stores one tab-separated row that describes four bonus entries, each made of a type, an ID and a
 * number. Load parses the row at once or, under DataProvider.IsDelayLoad, keeps only the text and
 * the ID. In that case Init parses the three lists on the first read of any of them.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TimingBox : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			get { return m_ID; } 
			set { m_ID = value; } 
		}
		
		/// <summary>
		/// Entry i is the column triple 1+3i, 2+3i and 3+3i, so the three lists stay index-aligned.
		/// For example, entry 3 reads columns 10, 11 and 12.
		/// </summary>
		public List<int> BonusTypeList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_BonusTypeList;
			} 
			set 
			{ 
				m_BonusTypeList = value;
			} 
		}

		public List<int> BonusIDList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_BonusIDList;
			} 
			set 
			{ 
				m_BonusIDList = value;
			} 
		}

		public List<int> BonusNumList
		{
			get 
			{ 
				if (!mIsInit) { Init(); }
				return m_BonusNumList;
			} 
			set 
			{ 
				m_BonusNumList = value;
			} 
		}

		List<int> m_BonusTypeList = new List<int>();
		List<int> m_BonusIDList = new List<int>();
		List<int> m_BonusNumList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 13 columns. Each Load on this path appends four items to each list,
			// on top of whatever the lists already hold.
			string[] str = dataRow.Split('\t');
			m_ID = int.Parse(str[0]);
			m_BonusTypeList.Add(int.Parse(str[1]));
			m_BonusIDList.Add(int.Parse(str[2]));
			m_BonusNumList.Add(int.Parse(str[3]));
			m_BonusTypeList.Add(int.Parse(str[4]));
			m_BonusIDList.Add(int.Parse(str[5]));
			m_BonusNumList.Add(int.Parse(str[6]));
			m_BonusTypeList.Add(int.Parse(str[7]));
			m_BonusIDList.Add(int.Parse(str[8]));
			m_BonusNumList.Add(int.Parse(str[9]));
			m_BonusTypeList.Add(int.Parse(str[10]));
			m_BonusIDList.Add(int.Parse(str[11]));
			m_BonusNumList.Add(int.Parse(str[12]));
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		/// <summary>
		/// The mIsInit guard keeps a completed parse from appending a second set of items. Clearing
		/// dataRow afterwards drops the stored text.
		/// </summary>
		private void Init()
		{
			if (mIsInit) return;
			string[] str = dataRow.Split('\t');
			m_BonusTypeList.Add(int.Parse(str[1]));
			m_BonusIDList.Add(int.Parse(str[2]));
			m_BonusNumList.Add(int.Parse(str[3]));
			m_BonusTypeList.Add(int.Parse(str[4]));
			m_BonusIDList.Add(int.Parse(str[5]));
			m_BonusNumList.Add(int.Parse(str[6]));
			m_BonusTypeList.Add(int.Parse(str[7]));
			m_BonusIDList.Add(int.Parse(str[8]));
			m_BonusNumList.Add(int.Parse(str[9]));
			m_BonusTypeList.Add(int.Parse(str[10]));
			m_BonusIDList.Add(int.Parse(str[11]));
			m_BonusNumList.Add(int.Parse(str[12]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}

	public class Tab_TimingBoxProvider : DataInstance<Tab_TimingBox>
	{
	}
}
