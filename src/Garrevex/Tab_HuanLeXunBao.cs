/*
 * Holds one tab-separated row keyed by ModelTypeId, with sixteen item IDs and sixteen item counts
 * kept in two int lists. When DataProvider.IsDelayLoad is set, Load stores the raw string and
 * parses only the key. The first read of either list then calls Init, which parses the rest, sets
 * mIsInit and drops the string. Otherwise Load parses everything at once. ModelTypeId never
 * triggers Init, so rows can be keyed without a full parse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_HuanLeXunBao : IDataUnit
    {
        private int m_ModelTypeId;
		public int ModelTypeId 
		{
		get
		{
			return m_ModelTypeId;
		}
		set
		{
			m_ModelTypeId=value;
		}
		}
        /// <summary>
        /// Entry k comes from column k+1, and entry k of ItemNumList from column k+17, so after
        /// parsing both lists hold 16 entries in the same order.
        /// </summary>
        private List<int> m_ItemIDList = new List<int>();
		public List<int> ItemIDList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_ItemIDList;
		}
		// Replacing the list before the first read does not set mIsInit, so a later get still runs
		// Init and appends the parsed IDs into the new list.
		set
		{
			m_ItemIDList=value;
		}
		}
        private List<int> m_ItemNumList = new List<int>();
		public List<int> ItemNumList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_ItemNumList;
		}
		set
		{
			m_ItemNumList=value;
		}
		}
		
        string dataRow = string.Empty;
        private bool mIsInit = false;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
			 this.dataRow = dataRow;
			  // Only the text before the first tab is parsed, so a row starting with 7 and a tab
			  // yields 7; a row with no tab makes IndexOf return -1 and Substring throw.
			  m_ModelTypeId = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			 return;
			}
			var temp = dataRow.Split('\t');
			m_ModelTypeId = int.Parse(temp[0]);
				// The row needs at least 33 columns or indexing temp throws; columns past 32 are
				// ignored.
				m_ItemIDList.Add(int.Parse(temp[1]));
				m_ItemIDList.Add(int.Parse(temp[2]));
				m_ItemIDList.Add(int.Parse(temp[3]));
				m_ItemIDList.Add(int.Parse(temp[4]));
				m_ItemIDList.Add(int.Parse(temp[5]));
				m_ItemIDList.Add(int.Parse(temp[6]));
				m_ItemIDList.Add(int.Parse(temp[7]));
				m_ItemIDList.Add(int.Parse(temp[8]));
				m_ItemIDList.Add(int.Parse(temp[9]));
				m_ItemIDList.Add(int.Parse(temp[10]));
				m_ItemIDList.Add(int.Parse(temp[11]));
				m_ItemIDList.Add(int.Parse(temp[12]));
				m_ItemIDList.Add(int.Parse(temp[13]));
				m_ItemIDList.Add(int.Parse(temp[14]));
				m_ItemIDList.Add(int.Parse(temp[15]));
				m_ItemIDList.Add(int.Parse(temp[16]));
				m_ItemNumList.Add(int.Parse(temp[17]));
				m_ItemNumList.Add(int.Parse(temp[18]));
				m_ItemNumList.Add(int.Parse(temp[19]));
				m_ItemNumList.Add(int.Parse(temp[20]));
				m_ItemNumList.Add(int.Parse(temp[21]));
				m_ItemNumList.Add(int.Parse(temp[22]));
				m_ItemNumList.Add(int.Parse(temp[23]));
				m_ItemNumList.Add(int.Parse(temp[24]));
				m_ItemNumList.Add(int.Parse(temp[25]));
				m_ItemNumList.Add(int.Parse(temp[26]));
				m_ItemNumList.Add(int.Parse(temp[27]));
				m_ItemNumList.Add(int.Parse(temp[28]));
				m_ItemNumList.Add(int.Parse(temp[29]));
				m_ItemNumList.Add(int.Parse(temp[30]));
				m_ItemNumList.Add(int.Parse(temp[31]));
				m_ItemNumList.Add(int.Parse(temp[32]));
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return ModelTypeId;
		}
		
		/// <summary>
		/// Parses every column but the key, which the delayed Load already read, and depends on
		/// that Load having stored the row.
		/// </summary>
		void Init()
		{			
			var temp = dataRow.Split('\t');
				m_ItemIDList.Add(int.Parse(temp[1]));
				m_ItemIDList.Add(int.Parse(temp[2]));
				m_ItemIDList.Add(int.Parse(temp[3]));
				m_ItemIDList.Add(int.Parse(temp[4]));
				m_ItemIDList.Add(int.Parse(temp[5]));
				m_ItemIDList.Add(int.Parse(temp[6]));
				m_ItemIDList.Add(int.Parse(temp[7]));
				m_ItemIDList.Add(int.Parse(temp[8]));
				m_ItemIDList.Add(int.Parse(temp[9]));
				m_ItemIDList.Add(int.Parse(temp[10]));
				m_ItemIDList.Add(int.Parse(temp[11]));
				m_ItemIDList.Add(int.Parse(temp[12]));
				m_ItemIDList.Add(int.Parse(temp[13]));
				m_ItemIDList.Add(int.Parse(temp[14]));
				m_ItemIDList.Add(int.Parse(temp[15]));
				m_ItemIDList.Add(int.Parse(temp[16]));
				m_ItemNumList.Add(int.Parse(temp[17]));
				m_ItemNumList.Add(int.Parse(temp[18]));
				m_ItemNumList.Add(int.Parse(temp[19]));
				m_ItemNumList.Add(int.Parse(temp[20]));
				m_ItemNumList.Add(int.Parse(temp[21]));
				m_ItemNumList.Add(int.Parse(temp[22]));
				m_ItemNumList.Add(int.Parse(temp[23]));
				m_ItemNumList.Add(int.Parse(temp[24]));
				m_ItemNumList.Add(int.Parse(temp[25]));
				m_ItemNumList.Add(int.Parse(temp[26]));
				m_ItemNumList.Add(int.Parse(temp[27]));
				m_ItemNumList.Add(int.Parse(temp[28]));
				m_ItemNumList.Add(int.Parse(temp[29]));
				m_ItemNumList.Add(int.Parse(temp[30]));
				m_ItemNumList.Add(int.Parse(temp[31]));
				m_ItemNumList.Add(int.Parse(temp[32]));
				
			mIsInit = true;
			dataRow = string.Empty;
	    }
		
    }
}
