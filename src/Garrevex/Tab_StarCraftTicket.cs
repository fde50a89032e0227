/*
 * Wraps one five-column tab-separated row: a leading ID, a Type and three integer parameters in
 * indices 2 to 4. In delay-load mode Load parses just the ID and keeps the row for Init, which the
 * Type and ParamList getters run on first access; otherwise Load parses everything immediately.
 */
using System; 
using System.Collections.Generic;

namespace Garrevex
{
	//Tab_StarCraftTicket
	public class Tab_StarCraftTicket : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///1
		/// </summary>
		public int ID
		{
		get { return m_ID; }
		set { m_ID = value; }
		}

		private int m_Type;
		/// <summary>
		///类型，这个ID会随着类型变化而变化，如
		///1代表吃了个东西，接下来是具体吃了那样东西
		/// </summary>
		public int Type
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Type;
		}
		set { m_Type = value; }
		}

		/// <summary>
		/// Load or Init append exactly three values, from indices 2, 3 and 4, whatever Type holds.
		/// </summary>
		private List<int> m_ParamList = new List<int>();
		/// <summary>
		///随类型变化而变化的参数
		/// </summary>
		public List<int> ParamList
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_ParamList;
		}
		set { m_ParamList = value; }
		}
		

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text before the first tab as the ID; a row without a tab makes
				// Substring throw.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}


			string[] dataArray = dataRow.Split('\t');
			m_ID = int.Parse(dataArray[0]);
			m_Type = int.Parse(dataArray[1]);
			m_ParamList.Add(int.Parse(dataArray[2]));
			m_ParamList.Add(int.Parse(dataArray[3]));
			m_ParamList.Add(int.Parse(dataArray[4]));
			mIsInit = true;
		}

		public int GetId() { return ID; }

		private bool mIsInit = false;
		private void Init()
		{
			string[] dataArray = dataRow.Split('\t');
			m_Type = int.Parse(dataArray[1]);
			m_ParamList.Add(int.Parse(dataArray[2]));
			m_ParamList.Add(int.Parse(dataArray[3]));
			m_ParamList.Add(int.Parse(dataArray[4]));

			mIsInit = true;
			dataRow=string.Empty;

		}
	}

	public class Tab_StarCraftTicketProvider:DataInstance<Tab_StarCraftTicket>
	{

	}
}
