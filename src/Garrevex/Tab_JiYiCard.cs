/*
 * Holds one tab-separated row keyed by Id: Round, IconNum and a list of icon strings. Under
 * DataProvider.IsDelayLoad, Load stores the row and parses only Id, and the first read of another
 * property runs Init for the rest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiYiCard : IDataUnit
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
        private int m_Round;
		public int Round 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_Round;
		}
		set
		{
			m_Round=value;
		}
		}
        private int m_IconNum;
		public int IconNum 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_IconNum;
		}
		set
		{
			m_IconNum=value;
		}
		}
        private List<string> m_IconList = new List<string>();
		public List<string> IconList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_IconList;
		}
		set
		{
			m_IconList=value;
		}
		}
		
        string dataRow = string.Empty;
        private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			var temp = dataRow.Split('\t');
			m_Id = int.Parse(temp[0]);
			m_Round = int.Parse(temp[1]);
			m_IconNum = int.Parse(temp[2]);
				// Columns 3 to 5 are always added, so IconList gets three entries whatever IconNum
				// holds; a row needs at least six columns.
				m_IconList.Add(temp[3]);
				m_IconList.Add(temp[4]);
				m_IconList.Add(temp[5]);
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_Round = int.Parse(temp[1]);
			m_IconNum = int.Parse(temp[2]);
				m_IconList.Add(temp[3]);
				m_IconList.Add(temp[4]);
				m_IconList.Add(temp[5]);
				
			mIsInit = true;
			// Clears the raw row after parsing; mIsInit stops Init from running again.
			dataRow = string.Empty;
	    }
		
    }
}
