/*
 * Holds one row of a tab-separated table and parses it in one of two ways, chosen by
 * DataProvider.IsDelayLoad at the moment Load runs. When the flag is off, Load parses every column
 * straight away. When it is on, Load keeps the raw row and reads only the leading Id. In that case
 * the first call to any getter other than Id runs Init, which parses the stored row once, sets
 * mIsInit and empties dataRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_JiLingQiLingGongMingAddAttr:IDataUnit
	{
		private int m_Id;
		private int m_QiLingType;
		private int m_QiLingLevel;
		private int m_GongMingLevel;
		/// <summary>
		/// Filled three entries at a time from columns 4 to 9, so index i pairs with
		/// AttrValueList[i]; for example, columns 101, 50, 102, 30, 103, 0 give IDs [101, 102, 103]
		/// and values [50, 30, 0].
		/// </summary>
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
		public int QiLingType
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_QiLingType;
			}
			set
			{
				m_QiLingType = value;
			}
		}
		public int QiLingLevel
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_QiLingLevel;
			}
			set
			{
				m_QiLingLevel = value;
			}
		}
		public int GongMingLevel
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_GongMingLevel;
			}
			set
			{
				m_GongMingLevel = value;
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
		

		/// <summary>
		/// Must run before any getter other than Id. A row with no tab makes Substring throw,
		/// because IndexOf returns -1. An empty or non-numeric column makes int.Parse throw, since
		/// Split keeps empty entries.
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
				m_QiLingType = int.Parse(param[1]);
				m_QiLingLevel = int.Parse(param[2]);
				m_GongMingLevel = int.Parse(param[3]);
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
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_QiLingType = int.Parse(param[1]);
			m_QiLingLevel = int.Parse(param[2]);
			m_GongMingLevel = int.Parse(param[3]);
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
