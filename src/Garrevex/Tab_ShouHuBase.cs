/*
 * Holds one ShouHuBase row of eight tab-separated columns as typed fields. Load either fills
 * everything at once or, when DataProvider.IsDelayLoad is set, stores the row and parses only the
 * ID. In the delayed case the first read of any other property calls Init to parse columns 1 to 7,
 * set mIsInit and discard the stored text.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShouHuBase配置
	/// </summary>
	public class Tab_ShouHuBase : IDataUnit
	{
		#region 成员变量
		private int m_ID;
		private int m_RenewNeedYuanBao;
		private int m_RenewNeedBindYuanBao;
		private string m_RenewPanelIcon;
		private int m_CharModelId;
		private int m_EffectId;
		private int m_FakeObjId;
		private int m_FakeObjRenewId;

		#endregion

		#region 成员函数
		/// <summary>
		/// Raw row kept only in delayed mode, until Init consumes it.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Both Load paths fill m_ID, so ID reads never trigger parsing.
		/// </summary>
		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}

		public int RenewNeedYuanBao
		{
			get
            {
                // A malformed column in a delayed row throws here on first read rather than at
                // Load.
                if(!mIsInit) { Init(); }
                return m_RenewNeedYuanBao;
            }
			// Because the setter leaves mIsInit unchanged, a value set before the first getter
			// call in delayed mode is overwritten by Init.
			set{ m_RenewNeedYuanBao = value;}
		}

		public int RenewNeedBindYuanBao
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RenewNeedBindYuanBao;
            }
			set{ m_RenewNeedBindYuanBao = value;}
		}

		public string RenewPanelIcon
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RenewPanelIcon;
            }
			set{ m_RenewPanelIcon = value;}
		}

		public int CharModelId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_CharModelId;
            }
			set{ m_CharModelId = value;}
		}

		public int EffectId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_EffectId;
            }
			set{ m_EffectId = value;}
		}

		public int FakeObjId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_FakeObjId;
            }
			set{ m_FakeObjId = value;}
		}

		public int FakeObjRenewId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_FakeObjRenewId;
            }
			set{ m_FakeObjRenewId = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // For "7\t..." the first tab is at 1, so Substring(0, 1) gives "7"; without a tab
			    // Substring throws ArgumentOutOfRangeException.
			    m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Needs at least eight fields, and only RenewPanelIcon is kept as text, so every other
			// cell must hold an integer or int.Parse throws FormatException.
			string[] arr = dataRow.Split('\t');
			m_ID = int.Parse(arr[0]);
			m_RenewNeedYuanBao = int.Parse(arr[1]);
			m_RenewNeedBindYuanBao = int.Parse(arr[2]);
			m_RenewPanelIcon = arr[3];
			m_CharModelId = int.Parse(arr[4]);
			m_EffectId = int.Parse(arr[5]);
			m_FakeObjId = int.Parse(arr[6]);
			m_FakeObjRenewId = int.Parse(arr[7]);
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return ID;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Same column mapping as the eager branch of Load without column 0, so both must change
        /// together.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_RenewNeedYuanBao = int.Parse(arr[1]);
			m_RenewNeedBindYuanBao = int.Parse(arr[2]);
			m_RenewPanelIcon = arr[3];
			m_CharModelId = int.Parse(arr[4]);
			m_EffectId = int.Parse(arr[5]);
			m_FakeObjId = int.Parse(arr[6]);
			m_FakeObjRenewId = int.Parse(arr[7]);
			mIsInit = true;
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
