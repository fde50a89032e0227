/*
 * Holds one tab-separated row keyed by ID: a name, an int FunctionOpenID and two icon strings.
 * Under DataProvider.IsDelayLoad, Load stores the row and parses only ID. The first read of
 * another property then runs Init, which parses columns 1 to 4, sets mIsInit and clears the stored
 * row.
 */
using UnityEngine;
using System;

namespace Garrevex
{
    public class Tab_ItemCompoundTypeSetting : IDataUnit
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
        private string m_Name;
		public string Name 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_Name;
		}
		set
		{
			m_Name=value;
		}
		}
        private int m_FunctionOpenID;
		public int FunctionOpenID 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_FunctionOpenID;
		}
		set
		{
			m_FunctionOpenID=value;
		}
		}
        private string m_DefaultIcon;
		public string DefaultIcon 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_DefaultIcon;
		}
		set
		{
			m_DefaultIcon=value;
		}
		}
        private string m_SelectIcon;
		public string SelectIcon 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_SelectIcon;
		}
		set
		{
			m_SelectIcon=value;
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
			// The row needs at least five columns or indexing temp throws; the name and icon cells
			// are stored as they are, without trimming.
			var temp = dataRow.Split('\t');
			m_ID = int.Parse(temp[0]);
			m_Name = temp[1];
			m_FunctionOpenID = int.Parse(temp[2]);
			m_DefaultIcon = temp[3];
			m_SelectIcon = temp[4];
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return ID;
		}
		
		/// <summary>
		/// Must follow a delayed Load, since it reads its columns from the row that Load stored.
		/// </summary>
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_Name = temp[1];
			m_FunctionOpenID = int.Parse(temp[2]);
			m_DefaultIcon = temp[3];
			m_SelectIcon = temp[4];
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
