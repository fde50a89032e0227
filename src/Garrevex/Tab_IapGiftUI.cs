/*
 * Holds one tab-separated row keyed by Id: two picture strings, three string lists and an int Help
 * value. Under DataProvider.IsDelayLoad, Load keeps the raw string and parses only Id, and the
 * first read of any other property runs Init to parse the rest. Otherwise Load parses it all at
 * once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_IapGiftUI : IDataUnit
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
        private string m_PicTitle;
		public string PicTitle 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PicTitle;
		}
		set
		{
			m_PicTitle=value;
		}
		}
        private string m_PicSlogan;
		public string PicSlogan 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PicSlogan;
		}
		set
		{
			m_PicSlogan=value;
		}
		}
        private List<string> m_PicBackList = new List<string>();
		public List<string> PicBackList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PicBackList;
		}
		set
		{
			m_PicBackList=value;
		}
		}
        private List<string> m_PicPriceList = new List<string>();
		public List<string> PicPriceList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_PicPriceList;
		}
		set
		{
			m_PicPriceList=value;
		}
		}
        private List<string> m_GifeNameList = new List<string>();
		public List<string> GifeNameList 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_GifeNameList;
		}
		set
		{
			m_GifeNameList=value;
		}
		}
        private int m_Help;
		public int Help 
		{
		get
		{
			if(false == mIsInit)
			{
				Init();
			}
			return m_Help;
		}
		set
		{
			m_Help=value;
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
			m_PicTitle = temp[1];
			m_PicSlogan = temp[2];
				// Columns are interleaved in groups of three: 3, 6 and 9 go to PicBackList, 4, 7
				// and 10 go to PicPriceList, and 5, 8 and then 12 go to GifeNameList, because
				// column 11 holds Help.
				m_PicBackList.Add(temp[3]);
				m_PicPriceList.Add(temp[4]);
				m_GifeNameList.Add(temp[5]);
				m_PicBackList.Add(temp[6]);
				m_PicPriceList.Add(temp[7]);
				m_GifeNameList.Add(temp[8]);
				m_PicBackList.Add(temp[9]);
				m_PicPriceList.Add(temp[10]);
			// Help sits after the third price and before the third gift name, so a row needs at
			// least 13 columns or indexing temp throws.
			m_Help = int.Parse(temp[11]);
				m_GifeNameList.Add(temp[12]);
				
		mIsInit = true;
		}	
		
		public int GetId()
		{
			return Id;
		}
		
		void Init()
		{			
			var temp = dataRow.Split('\t');
			m_PicTitle = temp[1];
			m_PicSlogan = temp[2];
				m_PicBackList.Add(temp[3]);
				m_PicPriceList.Add(temp[4]);
				m_GifeNameList.Add(temp[5]);
				m_PicBackList.Add(temp[6]);
				m_PicPriceList.Add(temp[7]);
				m_GifeNameList.Add(temp[8]);
				m_PicBackList.Add(temp[9]);
				m_PicPriceList.Add(temp[10]);
			m_Help = int.Parse(temp[11]);
				m_GifeNameList.Add(temp[12]);
				
			mIsInit = true;
			// Frees the raw string; mIsInit, set just above, keeps Init from running on it again.
			dataRow = string.Empty;
	    }
		
    }
}
