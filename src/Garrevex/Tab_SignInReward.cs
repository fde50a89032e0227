/*
 * Holds one SignInReward row of seven tab-separated integers as fields. With
 * DataProvider.IsDelayLoad set, Load stores the row and parses only ID, and the first read of any
 * other property runs Init, which parses columns 1 to 6, sets mIsInit and clears the stored text.
 * Otherwise Load parses everything immediately.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_SignInReward配置
	/// </summary>
	public class Tab_SignInReward : IDataUnit
	{
		#region 成员变量
		private int m_ID;
		private int m_ItemType;
		private int m_ItemID;
		private int m_ItemNum;
		private int m_VipLvl;
		private int m_VipTime;
		private int m_LevelPart;

		#endregion

		#region 成员函数
		/// <summary>
		/// Raw row kept only between a delayed Load and Init.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Both Load paths set m_ID, so ID and GetId never trigger a parse.
		/// </summary>
		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}

		public int ItemType
		{
			get
            {
                // The first read in delayed mode does the whole parse, so format errors surface
                // here.
                if(!mIsInit) { Init(); }
                return m_ItemType;
            }
			// Leaves mIsInit unchanged, so a value set before the first getter in delayed mode is
			// lost when Init runs.
			set{ m_ItemType = value;}
		}

		public int ItemID
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_ItemID;
            }
			set{ m_ItemID = value;}
		}

		public int ItemNum
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_ItemNum;
            }
			set{ m_ItemNum = value;}
		}

		public int VipLvl
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_VipLvl;
            }
			set{ m_VipLvl = value;}
		}

		public int VipTime
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_VipTime;
            }
			set{ m_VipTime = value;}
		}

		public int LevelPart
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_LevelPart;
            }
			set{ m_LevelPart = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // For "12\t..." IndexOf returns 2 and Substring(0, 2) gives "12"; a row without a
			    // tab throws ArgumentOutOfRangeException.
			    m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Needs at least seven integer fields; fewer throws IndexOutOfRangeException, and an
			// empty or non-numeric cell throws FormatException.
			string[] arr = dataRow.Split('\t');
			m_ID = int.Parse(arr[0]);
			m_ItemType = int.Parse(arr[1]);
			m_ItemID = int.Parse(arr[2]);
			m_ItemNum = int.Parse(arr[3]);
			m_VipLvl = int.Parse(arr[4]);
			m_VipTime = int.Parse(arr[5]);
			m_LevelPart = int.Parse(arr[6]);
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return ID;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Must keep the same column order as the eager branch of Load, which also parses column 0.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_ItemType = int.Parse(arr[1]);
			m_ItemID = int.Parse(arr[2]);
			m_ItemNum = int.Parse(arr[3]);
			m_VipLvl = int.Parse(arr[4]);
			m_VipTime = int.Parse(arr[5]);
			m_LevelPart = int.Parse(arr[6]);
			mIsInit = true;
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
