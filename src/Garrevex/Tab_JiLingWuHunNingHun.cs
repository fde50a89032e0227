/*
 * Wraps one twenty-column row of a tab-separated table: a run of scalar integers after the Id,
 * followed by five min/max value pairs. Load parses everything unless DataProvider.IsDelayLoad is
 * set. In that case it keeps the raw row and parses only the leading Id, and the first getter of
 * any other property runs Init to parse the remaining columns and drop the row. After that,
 * mIsInit stays true and no getter parses again.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_JiLingWuHunNingHun:IDataUnit
	{
		private int m_Id;
		private int m_AttrId;
		private int m_AttrValue;
		private int m_DefaultVaule;
		private int m_CostType;
		private int m_CostValue;
		private int m_RealityCostType;
		/// <summary>
		/// MinUnLockRate, MaxUnLockRate and UnLockRate come from columns 7, 8 and 9; the code only
		/// stores them and enforces no ordering between them.
		/// </summary>
		private int m_MinUnLockRate;
		private int m_MaxUnLockRate;
		private int m_UnLockRate;
		/// <summary>
		/// Holds five entries after parsing, paired by index with MaxAddValueList: columns 10, 12,
		/// 14, 16 and 18 go here, and 11, 13, 15, 17 and 19 go there. For example, 1, 5, 2, 8 in
		/// columns 10 to 13 give Min [1, 2] and Max [5, 8] for the first two pairs.
		/// </summary>
		private List<int> m_MinAddValueList=new List<int>();
		private List<int> m_MaxAddValueList=new List<int>();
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
		public int AttrId
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrId;
			}
			set
			{
				m_AttrId = value;
			}
		}
		public int AttrValue
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrValue;
			}
			set
			{
				m_AttrValue = value;
			}
		}
		public int DefaultVaule
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_DefaultVaule;
			}
			set
			{
				m_DefaultVaule = value;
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
		public int MinUnLockRate
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_MinUnLockRate;
			}
			set
			{
				m_MinUnLockRate = value;
			}
		}
		public int MaxUnLockRate
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_MaxUnLockRate;
			}
			set
			{
				m_MaxUnLockRate = value;
			}
		}
		public int UnLockRate
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_UnLockRate;
			}
			set
			{
				m_UnLockRate = value;
			}
		}
		
		public List<int> MinAddValueList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_MinAddValueList;
			}
			set
			{
				m_MinAddValueList = value;
			}
		}
		
		public List<int> MaxAddValueList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_MaxAddValueList;
			}
			set
			{
				m_MaxAddValueList = value;
			}
		}
		

		/// <summary>
		/// A row needs at least twenty tab-separated columns. With fewer, the indexing throws,
		/// either here or later inside the first getter when delayed loading defers the parse.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				// The raw row is kept until Init runs, and the Id is cut out with Substring and
				// IndexOf, so only the first column is examined at load time.
				this.dataRow=dataRow;
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_AttrId = int.Parse(param[1]);
				m_AttrValue = int.Parse(param[2]);
				m_DefaultVaule = int.Parse(param[3]);
				m_CostType = int.Parse(param[4]);
				m_CostValue = int.Parse(param[5]);
				m_RealityCostType = int.Parse(param[6]);
				m_MinUnLockRate = int.Parse(param[7]);
				m_MaxUnLockRate = int.Parse(param[8]);
				m_UnLockRate = int.Parse(param[9]);
				m_MinAddValueList.Add(int.Parse(param[10]));
				m_MaxAddValueList.Add(int.Parse(param[11]));
				m_MinAddValueList.Add(int.Parse(param[12]));
				m_MaxAddValueList.Add(int.Parse(param[13]));
				m_MinAddValueList.Add(int.Parse(param[14]));
				m_MaxAddValueList.Add(int.Parse(param[15]));
				m_MinAddValueList.Add(int.Parse(param[16]));
				m_MaxAddValueList.Add(int.Parse(param[17]));
				m_MinAddValueList.Add(int.Parse(param[18]));
				m_MaxAddValueList.Add(int.Parse(param[19]));
				mIsInit=true;
			}

		}
		
		public int GetId()
		{
			return Id;
		}
		
		private string dataRow=string.Empty;
		/// <summary>
		/// Parses columns 1 to 19 but not column 0, because Load has already set m_Id in the
		/// delayed branch; mIsInit is set only after every parse has succeeded.
		/// </summary>
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_AttrId = int.Parse(param[1]);
			m_AttrValue = int.Parse(param[2]);
			m_DefaultVaule = int.Parse(param[3]);
			m_CostType = int.Parse(param[4]);
			m_CostValue = int.Parse(param[5]);
			m_RealityCostType = int.Parse(param[6]);
			m_MinUnLockRate = int.Parse(param[7]);
			m_MaxUnLockRate = int.Parse(param[8]);
			m_UnLockRate = int.Parse(param[9]);
			m_MinAddValueList.Add(int.Parse(param[10]));
			m_MaxAddValueList.Add(int.Parse(param[11]));
			m_MinAddValueList.Add(int.Parse(param[12]));
			m_MaxAddValueList.Add(int.Parse(param[13]));
			m_MinAddValueList.Add(int.Parse(param[14]));
			m_MaxAddValueList.Add(int.Parse(param[15]));
			m_MinAddValueList.Add(int.Parse(param[16]));
			m_MaxAddValueList.Add(int.Parse(param[17]));
			m_MinAddValueList.Add(int.Parse(param[18]));
			m_MaxAddValueList.Add(int.Parse(param[19]));
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
