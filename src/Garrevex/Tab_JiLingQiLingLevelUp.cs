/*
 * Describes one row of a tab-separated table keyed by Id, with a step, cost fields and three
 * attribute id/value pairs. Load either parses every column at once or, under
 * DataProvider.IsDelayLoad, keeps the raw row and parses only the Id. The first call to any other
 * getter then runs Init, which fills the remaining fields and empties the stored row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_JiLingQiLingLevelUp:IDataUnit
	{
		private int m_Id;
		private int m_Step;
		private int m_CostType;
		private int m_CostValue;
		private List<int> m_AttrIDList=new List<int>();
		private List<int> m_AttrValueList=new List<int>();
		/// <summary>
		/// False between a delayed Load and the first non-Id getter; once true, getters return the
		/// fields without touching dataRow.
		/// </summary>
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
		public int Step
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Step;
			}
			set
			{
				m_Step = value;
			}
		}
		public int CostType
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_CostType;
			}
			set
			{
				m_CostType = value;
			}
		}
		public int CostValue
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_CostValue;
			}
			set
			{
				m_CostValue = value;
			}
		}
		
		public List<int> AttrIDList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrIDList;
			}
			set
			{
				m_AttrIDList = value;
			}
		}
		
		public List<int> AttrValueList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrValueList;
			}
			set
			{
				m_AttrValueList = value;
			}
		}
		

		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				// Only the text before the first tab is parsed here, so Id is set after Load in
				// either mode and its getter never needs Init.
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_Step = int.Parse(param[1]);
				m_CostType = int.Parse(param[2]);
				m_CostValue = int.Parse(param[3]);
				m_AttrIDList.Add(int.Parse(param[4]));
				m_AttrValueList.Add(int.Parse(param[5]));
				m_AttrIDList.Add(int.Parse(param[6]));
				m_AttrValueList.Add(int.Parse(param[7]));
				m_AttrIDList.Add(int.Parse(param[8]));
				m_AttrValueList.Add(int.Parse(param[9]));
				mIsInit=true;
			}

		}
		
		public int GetId()
		{
			return Id;
		}
		
		private string dataRow=string.Empty;
		/// <summary>
		/// Re-splits the stored row and assumes at least ten columns. On an instance that was never
		/// loaded it splits an empty string into a single element, and param[1] throws.
		/// </summary>
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_Step = int.Parse(param[1]);
			m_CostType = int.Parse(param[2]);
			m_CostValue = int.Parse(param[3]);
			m_AttrIDList.Add(int.Parse(param[4]));
			m_AttrValueList.Add(int.Parse(param[5]));
			m_AttrIDList.Add(int.Parse(param[6]));
			m_AttrValueList.Add(int.Parse(param[7]));
			m_AttrIDList.Add(int.Parse(param[8]));
			m_AttrValueList.Add(int.Parse(param[9]));
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
