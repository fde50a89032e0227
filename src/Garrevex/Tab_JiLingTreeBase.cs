/*
 * Holds one tab-separated row keyed by ID with a single IsOpen flag, which is parsed at once or,
 * under DataProvider.IsDelayLoad, on the first IsOpen read through Init.
 */
using UnityEngine;
using System;

namespace Garrevex
{
    public class Tab_JiLingTreeBase : IDataUnit
    {
        private int m_ID;
		public int ID 
		{
		get
		{
			return m_ID;
		}
		set
		{
			m_ID=value;
		}
		}
        private bool m_IsOpen;
		public bool IsOpen 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_IsOpen;
		}
		set
		{
			m_IsOpen=value;
		}
		}
		
        string dataRow = string.Empty;
        private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			var temp = dataRow.Split('\t');
			m_ID = int.Parse(temp[0]);
			// The match is case-insensitive: true, True and TRUE give true, while any other text,
			// such as 1, gives false without throwing.
			m_IsOpen = temp[1].ToUpper().Equals("TRUE");
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return ID;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_IsOpen = temp[1].ToUpper().Equals("TRUE");
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
