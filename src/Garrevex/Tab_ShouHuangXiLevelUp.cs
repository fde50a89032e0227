/*
 * Holds one ShouHuangXiLevelUp row as typed fields, parsed in Load or later on first property
 * read, depending on DataProvider.IsDelayLoad. Delayed Load stores the row and parses only Id, and
 * Init parses the rest, sets mIsInit and discards the text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShouHuangXiLevelUp配置
	/// </summary>
	public class Tab_ShouHuangXiLevelUp : IDataUnit
	{
		#region 成员变量
		private int m_Id;
		private int m_CostItemId;
		private int m_CostItemCount;
		/// <summary>
		/// Kept in step with m_AttrValueList: entry i here and entry i there come from adjacent
		/// columns, so both lists must be indexed together.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();

		#endregion

		#region 成员函数
		/// <summary>
		/// Raw row awaiting Init in delayed mode.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// No Init check, since both Load paths set m_Id.
		/// </summary>
		public int Id
		{
			get{ return m_Id;}
			set{ m_Id = value;}
		}

		public int CostItemId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_CostItemId;
            }
			// In delayed mode a value set before any getter runs is replaced when Init parses the
			// stored row.
			set{ m_CostItemId = value;}
		}

		public int CostItemCount
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_CostItemCount;
            }
			set{ m_CostItemCount = value;}
		}

		public List<int> AttrIdList
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_AttrIdList;
            }
			set{ m_AttrIdList = value;}
		}

		public List<int> AttrValueList
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_AttrValueList;
            }
			set{ m_AttrValueList = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // Parses the text before the first tab, and throws ArgumentOutOfRangeException
			    // when the row has no tab.
			    m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] arr = dataRow.Split('\t');
			m_Id = int.Parse(arr[0]);
			m_CostItemId = int.Parse(arr[1]);
			m_CostItemCount = int.Parse(arr[2]);
			// Columns from 3 onward alternate id and value: 3/4 go to index 0, 5/6 to index 1, 7/8
			// to index 2 and 9/10 to index 3, giving four pairs and requiring at least 11 fields.
			m_AttrIdList.Add(int.Parse(arr[3]));
			m_AttrValueList.Add(int.Parse(arr[4]));
			m_AttrIdList.Add(int.Parse(arr[5]));
			m_AttrValueList.Add(int.Parse(arr[6]));
			m_AttrIdList.Add(int.Parse(arr[7]));
			m_AttrValueList.Add(int.Parse(arr[8]));
			m_AttrIdList.Add(int.Parse(arr[9]));
			m_AttrValueList.Add(int.Parse(arr[10]));
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return Id;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Mirrors the eager parse except for column 0, including the interleaved pair order.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_CostItemId = int.Parse(arr[1]);
			m_CostItemCount = int.Parse(arr[2]);
			m_AttrIdList.Add(int.Parse(arr[3]));
			m_AttrValueList.Add(int.Parse(arr[4]));
			m_AttrIdList.Add(int.Parse(arr[5]));
			m_AttrValueList.Add(int.Parse(arr[6]));
			m_AttrIdList.Add(int.Parse(arr[7]));
			m_AttrValueList.Add(int.Parse(arr[8]));
			m_AttrIdList.Add(int.Parse(arr[9]));
			m_AttrValueList.Add(int.Parse(arr[10]));
			mIsInit = true;
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
