/*
 * Holds one ShouHuangXiSkill row of four tab-separated integers. Load either parses all four at
 * once or, under DataProvider.IsDelayLoad, stores the row and parses only Id. In the delayed case
 * Init parses columns 1 to 3 on the first read of another property.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShouHuangXiSkill配置
	/// </summary>
	public class Tab_ShouHuangXiSkill : IDataUnit
	{
		#region 成员变量
		private int m_Id;
		private int m_UnlockType;
		private int m_UnlockParam;
		private int m_PassiveSkillId;

		#endregion

		#region 成员函数
		private string dataRow = string.Empty;

		/// <summary>
		/// Set by both Load paths, so reading Id never runs Init.
		/// </summary>
		public int Id
		{
			get{ return m_Id;}
			set{ m_Id = value;}
		}

		public int UnlockType
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_UnlockType;
            }
			// In delayed mode, values set before the first getter call are overwritten by Init.
			set{ m_UnlockType = value;}
		}

		public int UnlockParam
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_UnlockParam;
            }
			set{ m_UnlockParam = value;}
		}

		public int PassiveSkillId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_PassiveSkillId;
            }
			set{ m_PassiveSkillId = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // A row with no tab makes Substring throw ArgumentOutOfRangeException.
			    m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Needs at least four fields, each an integer, or indexing or int.Parse throws.
			string[] arr = dataRow.Split('\t');
			m_Id = int.Parse(arr[0]);
			m_UnlockType = int.Parse(arr[1]);
			m_UnlockParam = int.Parse(arr[2]);
			m_PassiveSkillId = int.Parse(arr[3]);
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return Id;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Parses the same columns as the eager branch, skipping column 0, then clears the stored
        /// row.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_UnlockType = int.Parse(arr[1]);
			m_UnlockParam = int.Parse(arr[2]);
			m_PassiveSkillId = int.Parse(arr[3]);
			mIsInit = true;
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
