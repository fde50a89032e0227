/*
 * Holds one ShopType row as typed fields, with parsing either done eagerly in Load or postponed
 * until the first non-ID property read, depending on DataProvider.IsDelayLoad. Delayed Load stores
 * the row and parses only column 0, and Init later parses columns 1 to 18, sets mIsInit and drops
 * the stored text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShopType配置
	/// </summary>
	public class Tab_ShopType : IDataUnit
	{
		#region 成员变量
		private int m_ID;
		private bool m_IsXianGou;
		private int m_RefreshType;
		private int m_RefreshDataId;
		private int m_ManualRefreshID;
		private int m_RefreshMax;
		private int m_RefreshCount;
		private string m_Name;
		/// <summary>
		/// Appended from columns 8 to 17, so one load yields ten entries in column order; loading
		/// again appends ten more.
		/// </summary>
		private List<int> m_TabList = new List<int>();
		private bool m_IsBinding;

		#endregion

		#region 成员函数
		/// <summary>
		/// Raw row held between a delayed Load and Init.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Set by both Load paths, so it needs no Init check.
		/// </summary>
		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}

		public bool IsXianGou
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_IsXianGou;
            }
			// Setting before the first getter call in delayed mode is undone when Init parses the
			// stored row.
			set{ m_IsXianGou = value;}
		}

		public int RefreshType
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RefreshType;
            }
			set{ m_RefreshType = value;}
		}

		public int RefreshDataId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RefreshDataId;
            }
			set{ m_RefreshDataId = value;}
		}

		public int ManualRefreshID
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_ManualRefreshID;
            }
			set{ m_ManualRefreshID = value;}
		}

		public int RefreshMax
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RefreshMax;
            }
			set{ m_RefreshMax = value;}
		}

		public int RefreshCount
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RefreshCount;
            }
			set{ m_RefreshCount = value;}
		}

		public string Name
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_Name;
            }
			set{ m_Name = value;}
		}

		public List<int> TabList
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_TabList;
            }
			set{ m_TabList = value;}
		}

		public bool IsBinding
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_IsBinding;
            }
			set{ m_IsBinding = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // Parses the text before the first tab; a row without a tab makes Substring throw
			    // ArgumentOutOfRangeException.
			    m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] arr = dataRow.Split('\t');
			m_ID = int.Parse(arr[0]);
			// Case-insensitive match on the word: "true", "True" and "TRUE" give true, while "1",
			// "yes", an empty cell or any other text give false without an error.
			m_IsXianGou = arr[1].ToUpper().Equals("TRUE") ? true : false;
			m_RefreshType = int.Parse(arr[2]);
			m_RefreshDataId = int.Parse(arr[3]);
			m_ManualRefreshID = int.Parse(arr[4]);
			m_RefreshMax = int.Parse(arr[5]);
			m_RefreshCount = int.Parse(arr[6]);
			m_Name = arr[7];
			m_TabList.Add(int.Parse(arr[8]));
			m_TabList.Add(int.Parse(arr[9]));
			m_TabList.Add(int.Parse(arr[10]));
			m_TabList.Add(int.Parse(arr[11]));
			m_TabList.Add(int.Parse(arr[12]));
			m_TabList.Add(int.Parse(arr[13]));
			m_TabList.Add(int.Parse(arr[14]));
			m_TabList.Add(int.Parse(arr[15]));
			m_TabList.Add(int.Parse(arr[16]));
			m_TabList.Add(int.Parse(arr[17]));
			// The row must reach index 18, so it needs at least 19 fields or indexing throws
			// IndexOutOfRangeException.
			m_IsBinding = arr[18].ToUpper().Equals("TRUE") ? true : false;
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return ID;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Repeats the eager parse except for column 0, which Load already set, so both blocks must
        /// follow the same column layout.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_IsXianGou = arr[1].ToUpper().Equals("TRUE") ? true : false;
			m_RefreshType = int.Parse(arr[2]);
			m_RefreshDataId = int.Parse(arr[3]);
			m_ManualRefreshID = int.Parse(arr[4]);
			m_RefreshMax = int.Parse(arr[5]);
			m_RefreshCount = int.Parse(arr[6]);
			m_Name = arr[7];
			m_TabList.Add(int.Parse(arr[8]));
			m_TabList.Add(int.Parse(arr[9]));
			m_TabList.Add(int.Parse(arr[10]));
			m_TabList.Add(int.Parse(arr[11]));
			m_TabList.Add(int.Parse(arr[12]));
			m_TabList.Add(int.Parse(arr[13]));
			m_TabList.Add(int.Parse(arr[14]));
			m_TabList.Add(int.Parse(arr[15]));
			m_TabList.Add(int.Parse(arr[16]));
			m_TabList.Add(int.Parse(arr[17]));
			m_IsBinding = arr[18].ToUpper().Equals("TRUE") ? true : false;
			mIsInit = true;
            // Drops the raw row after parsing; mIsInit prevents a second parse.
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
