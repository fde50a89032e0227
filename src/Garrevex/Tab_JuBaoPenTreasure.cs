/*
 * Represents one 21-column row of a tab-separated table: an Id, four scalar integers and eight
 * pairs spread over TimesList and WeightList. Load parses every column unless
 * DataProvider.IsDelayLoad is set; in that case it keeps the raw row and parses only the Id. The
 * first getter of any other property then calls Init, which parses columns 1 to 20, sets mIsInit
 * and clears the stored row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_JuBaoPenTreasure:IDataUnit
	{
		private int m_Id;
		private int m_Group;
		private int m_Draw;
		private int m_Recharge;
		private int m_Cost;
		/// <summary>
		/// Holds eight entries after one successful parse. TimesList[i] and WeightList[i] come from
		/// the adjacent columns 5+2i and 6+2i; for example, i = 3 reads columns 11 and 12.
		/// </summary>
		private List<int> m_TimesList=new List<int>();
		private List<int> m_WeightList=new List<int>();
		private bool mIsInit=false;
		
		
		public int Id
		{							
		    get
		    {
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		public int Group
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Group;
			}
			set
			{
				m_Group = value;
			}
		}
		public int Draw
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Draw;
			}
			set
			{
				m_Draw = value;
			}
		}
		public int Recharge
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Recharge;
			}
			set
			{
				m_Recharge = value;
			}
		}
		public int Cost
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Cost;
			}
			set
			{
				m_Cost = value;
			}
		}
		
		public List<int> TimesList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_TimesList;
			}
			set
			{
				m_TimesList = value;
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
		/// A row shorter than 21 columns throws IndexOutOfRangeException at param[20] or earlier;
		/// in delayed mode that exception comes from the first getter rather than from Load.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_Group = int.Parse(param[1]);
				m_Draw = int.Parse(param[2]);
				m_Recharge = int.Parse(param[3]);
				m_Cost = int.Parse(param[4]);
				m_TimesList.Add(int.Parse(param[5]));
				m_WeightList.Add(int.Parse(param[6]));
				m_TimesList.Add(int.Parse(param[7]));
				m_WeightList.Add(int.Parse(param[8]));
				m_TimesList.Add(int.Parse(param[9]));
				m_WeightList.Add(int.Parse(param[10]));
				m_TimesList.Add(int.Parse(param[11]));
				m_WeightList.Add(int.Parse(param[12]));
				m_TimesList.Add(int.Parse(param[13]));
				m_WeightList.Add(int.Parse(param[14]));
				m_TimesList.Add(int.Parse(param[15]));
				m_WeightList.Add(int.Parse(param[16]));
				m_TimesList.Add(int.Parse(param[17]));
				m_WeightList.Add(int.Parse(param[18]));
				m_TimesList.Add(int.Parse(param[19]));
				m_WeightList.Add(int.Parse(param[20]));
				mIsInit=true;
			}

		}
		
		/// <summary>
		/// Returns the Id, which both Load branches set and which never requires Init.
		/// </summary>
		public int GetId()
		{
			return Id;
		}
		
		/// <summary>
		/// Non-empty only while a delayed row is waiting to be parsed.
		/// </summary>
		private string dataRow=string.Empty;
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_Group = int.Parse(param[1]);
			m_Draw = int.Parse(param[2]);
			m_Recharge = int.Parse(param[3]);
			m_Cost = int.Parse(param[4]);
			m_TimesList.Add(int.Parse(param[5]));
			m_WeightList.Add(int.Parse(param[6]));
			m_TimesList.Add(int.Parse(param[7]));
			m_WeightList.Add(int.Parse(param[8]));
			m_TimesList.Add(int.Parse(param[9]));
			m_WeightList.Add(int.Parse(param[10]));
			m_TimesList.Add(int.Parse(param[11]));
			m_WeightList.Add(int.Parse(param[12]));
			m_TimesList.Add(int.Parse(param[13]));
			m_WeightList.Add(int.Parse(param[14]));
			m_TimesList.Add(int.Parse(param[15]));
			m_WeightList.Add(int.Parse(param[16]));
			m_TimesList.Add(int.Parse(param[17]));
			m_WeightList.Add(int.Parse(param[18]));
			m_TimesList.Add(int.Parse(param[19]));
			m_WeightList.Add(int.Parse(param[20]));
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
