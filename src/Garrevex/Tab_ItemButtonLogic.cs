/*
 * Holds one tab-separated row keyed by Id, with five ints in UseParamList and a FuntionOpenID.
 * Under DataProvider.IsDelayLoad, Load stores the row and parses only Id, and the first read of
 * either other property runs Init to parse the rest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ItemButtonLogic : IDataUnit
    {
        private int m_Id;
		public int Id 
		{
		get
		{
			return m_Id;
		}
		set
		{
			m_Id=value;
		}
		}
        private List<int> m_UseParamList = new List<int>();
		public List<int> UseParamList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_UseParamList;
		}
		set
		{
			m_UseParamList=value;
		}
		}
        private int m_FuntionOpenID;
		public int FuntionOpenID 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FuntionOpenID;
		}
		set
		{
			m_FuntionOpenID=value;
		}
		}
		
        string dataRow = string.Empty;
        private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  // A row with no tab makes IndexOf return -1 and Substring throw.
			  m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			var temp = dataRow.Split('\t');
			m_Id = int.Parse(temp[0]);
				// Columns 1 to 5 fill UseParamList in order, so it holds five entries; column 6 is
				// FuntionOpenID, and a row with fewer than seven columns throws.
				m_UseParamList.Add(int.Parse(temp[1]));
				m_UseParamList.Add(int.Parse(temp[2]));
				m_UseParamList.Add(int.Parse(temp[3]));
				m_UseParamList.Add(int.Parse(temp[4]));
				m_UseParamList.Add(int.Parse(temp[5]));
			m_FuntionOpenID = int.Parse(temp[6]);
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
				m_UseParamList.Add(int.Parse(temp[1]));
				m_UseParamList.Add(int.Parse(temp[2]));
				m_UseParamList.Add(int.Parse(temp[3]));
				m_UseParamList.Add(int.Parse(temp[4]));
				m_UseParamList.Add(int.Parse(temp[5]));
			m_FuntionOpenID = int.Parse(temp[6]);
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
