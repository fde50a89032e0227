/*
 * Wraps one 22-column tab-separated row: an ID, a count and twenty integer entries in indices
 * 2-21. When DataProvider.IsDelayLoad is set, Load parses just the ID and leaves the rest to Init,
 * which the GroupsNum and GroupList getters run on first access. Otherwise every column is parsed
 * at once and mIsInit is set.
 */
using System; 
using System.Collections.Generic;

namespace Garrevex
{
	//Tab_StarmapRandom
	public class Tab_StarmapRandom : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///1 ID
		/// </summary>
		public int ID
		{
		get { return m_ID; }
		set { m_ID = value; }
		}

		/// <summary>
		/// Index 1, parsed on its own. GroupList still receives all twenty entries, so a GroupsNum
		/// of 3 yields a 20-entry list.
		/// </summary>
		private int m_GroupsNum;
		/// <summary>
		///2 随机组数
		/// </summary>
		public int GroupsNum
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_GroupsNum;
		}
		set { m_GroupsNum = value; }
		}

		/// <summary>
		/// Indices 2-21 (documented as 3-22) are appended in order, so GroupList[0] is dataArray[2]
		/// and GroupList[19] is dataArray[21]. Every one of them must parse as an int.
		/// </summary>
		private List<int> m_GroupList = new List<int>();
		/// <summary>
		///3-22  组
		/// </summary>
		public List<int> GroupList
		{
		get 
		{ 
			// The getter hands back the field's own list, so changes made through it alter this
			// row's data.
			if (!mIsInit) { Init(); }
			return m_GroupList;
		}
		set { m_GroupList = value; }
		}
		

		private string dataRow = string.Empty;

		/// <summary>
		/// Eager mode needs at least 22 columns; a short row throws IndexOutOfRangeException
		/// partway through the list.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row without a tab makes Substring
				// throw.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}


			string[] dataArray = dataRow.Split('\t');
			m_ID = int.Parse(dataArray[0]);
			m_GroupsNum = int.Parse(dataArray[1]);
			m_GroupList.Add(int.Parse(dataArray[2]));
			m_GroupList.Add(int.Parse(dataArray[3]));
			m_GroupList.Add(int.Parse(dataArray[4]));
			m_GroupList.Add(int.Parse(dataArray[5]));
			m_GroupList.Add(int.Parse(dataArray[6]));
			m_GroupList.Add(int.Parse(dataArray[7]));
			m_GroupList.Add(int.Parse(dataArray[8]));
			m_GroupList.Add(int.Parse(dataArray[9]));
			m_GroupList.Add(int.Parse(dataArray[10]));
			m_GroupList.Add(int.Parse(dataArray[11]));
			m_GroupList.Add(int.Parse(dataArray[12]));
			m_GroupList.Add(int.Parse(dataArray[13]));
			m_GroupList.Add(int.Parse(dataArray[14]));
			m_GroupList.Add(int.Parse(dataArray[15]));
			m_GroupList.Add(int.Parse(dataArray[16]));
			m_GroupList.Add(int.Parse(dataArray[17]));
			m_GroupList.Add(int.Parse(dataArray[18]));
			m_GroupList.Add(int.Parse(dataArray[19]));
			m_GroupList.Add(int.Parse(dataArray[20]));
			m_GroupList.Add(int.Parse(dataArray[21]));
			// With the flag set, the getters skip Init, which would otherwise split the empty
			// dataRow.
			mIsInit = true;
		}

		public int GetId() { return ID; }

		private bool mIsInit = false;
		/// <summary>
		/// Same column map as the eager branch except index 0. It must follow a delay-mode Load,
		/// because otherwise dataRow is empty and index 1 throws.
		/// </summary>
		private void Init()
		{
			string[] dataArray = dataRow.Split('\t');
			m_GroupsNum = int.Parse(dataArray[1]);
			m_GroupList.Add(int.Parse(dataArray[2]));
			m_GroupList.Add(int.Parse(dataArray[3]));
			m_GroupList.Add(int.Parse(dataArray[4]));
			m_GroupList.Add(int.Parse(dataArray[5]));
			m_GroupList.Add(int.Parse(dataArray[6]));
			m_GroupList.Add(int.Parse(dataArray[7]));
			m_GroupList.Add(int.Parse(dataArray[8]));
			m_GroupList.Add(int.Parse(dataArray[9]));
			m_GroupList.Add(int.Parse(dataArray[10]));
			m_GroupList.Add(int.Parse(dataArray[11]));
			m_GroupList.Add(int.Parse(dataArray[12]));
			m_GroupList.Add(int.Parse(dataArray[13]));
			m_GroupList.Add(int.Parse(dataArray[14]));
			m_GroupList.Add(int.Parse(dataArray[15]));
			m_GroupList.Add(int.Parse(dataArray[16]));
			m_GroupList.Add(int.Parse(dataArray[17]));
			m_GroupList.Add(int.Parse(dataArray[18]));
			m_GroupList.Add(int.Parse(dataArray[19]));
			m_GroupList.Add(int.Parse(dataArray[20]));
			m_GroupList.Add(int.Parse(dataArray[21]));

			mIsInit = true;
			// Releases the raw text; mIsInit now blocks another Init call.
			dataRow=string.Empty;

		}
	}

	/// <summary>
	/// Declares no members of its own; it only closes DataInstance over this row type.
	/// </summary>
	public class Tab_StarmapRandomProvider:DataInstance<Tab_StarmapRandom>
	{

	}
}
