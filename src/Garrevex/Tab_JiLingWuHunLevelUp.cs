/*
 * Represents one twelve-column row of a tab-separated table: an Id, a step, a sprite name, three
 * cost integers and three attribute id/value pairs. Load either parses all columns or, when
 * DataProvider.IsDelayLoad is on, stores the row and parses only the leading Id. Any other getter
 * then triggers Init once; Init repeats the parse of columns 1 to 11 and releases the stored row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_JiLingWuHunLevelUp:IDataUnit
	{
		private int m_Id;
		private int m_Step;
		/// <summary>
		/// Copied from column 2 without conversion, so it is the only field here whose parse cannot
		/// throw; an empty column yields an empty string.
		/// </summary>
		private string m_StepSprite;
		private int m_CostType;
		private int m_CostValue;
		private int m_RealityCostType;
		private List<int> m_AttrIDList=new List<int>();
		private List<int> m_AttrValueList=new List<int>();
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
		public string StepSprite
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_StepSprite;
			}
			set
			{
				m_StepSprite = value;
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
		public int RealityCostType
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_RealityCostType;
			}
			set
			{
				m_RealityCostType = value;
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
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_Step = int.Parse(param[1]);
				m_StepSprite = param[2];
				m_CostType = int.Parse(param[3]);
				m_CostValue = int.Parse(param[4]);
				m_RealityCostType = int.Parse(param[5]);
				// Columns 6 to 11 alternate id and value. AttrIDList receives columns 6, 8 and 10,
				// and AttrValueList receives 7, 9 and 11, matched by index.
				m_AttrIDList.Add(int.Parse(param[6]));
				m_AttrValueList.Add(int.Parse(param[7]));
				m_AttrIDList.Add(int.Parse(param[8]));
				m_AttrValueList.Add(int.Parse(param[9]));
				m_AttrIDList.Add(int.Parse(param[10]));
				m_AttrValueList.Add(int.Parse(param[11]));
				mIsInit=true;
			}

		}
		
		public int GetId()
		{
			return Id;
		}
		
		private string dataRow=string.Empty;
		/// <summary>
		/// Reads the same column indexes as the non-delayed branch of Load, so any change to the
		/// table layout has to be made in both places.
		/// </summary>
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_Step = int.Parse(param[1]);
			m_StepSprite = param[2];
			m_CostType = int.Parse(param[3]);
			m_CostValue = int.Parse(param[4]);
			m_RealityCostType = int.Parse(param[5]);
			m_AttrIDList.Add(int.Parse(param[6]));
			m_AttrValueList.Add(int.Parse(param[7]));
			m_AttrIDList.Add(int.Parse(param[8]));
			m_AttrValueList.Add(int.Parse(param[9]));
			m_AttrIDList.Add(int.Parse(param[10]));
			m_AttrValueList.Add(int.Parse(param[11]));
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
