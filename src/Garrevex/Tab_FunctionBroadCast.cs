/*
 * Holds one row of a five-column tab-separated table: ID in column 0, and FunctionBaseId,
 * BroadcastParam, BroadCastParamSec and BroadcastID in columns 1 to 4. Load parses all columns
 * immediately, or under DataProvider.IsDelayLoad keeps the text and parses only the ID from before
 * the first tab. The first read of any other property then runs Init, which parses columns 1 to 4,
 * sets mIsInit and clears the kept text.
 */
using System;

//------------------------------------------------------------------------
//
// hotfix项目定义类，通过快捷键Ctrl+Alt+Q生成，因为表格数据是动态可调整的，为了方便使用以及加快开发速度，同时也不会太经常更新，所以定义是生成后固定的，
// 如果修改，需要同时修改配置表中对应的列，否则可能导致数据使用异常。如果遇到导出程序会自动更新留空的ID，请自行重新核对配置表。
//
//------------------------------------------------------------------------


namespace Garrevex
{
	public class Tab_FunctionBroadCast : IDataUnit
	{   
		
		private int m_ID;
        /// <summary> ID </summary>
		public int ID
		{
			get => m_ID;
			set => m_ID = value;
		}
		
		private int m_FunctionBaseId;
        /// <summary> 功能ID </summary>
		public int FunctionBaseId
		{
			get
			{
				if (!mIsInit) Init();
				return m_FunctionBaseId;
			}
			set => m_FunctionBaseId = value;
		}
		
		private int m_BroadcastParam;
        /// <summary> 参数第一个 </summary>
		public int BroadcastParam
		{
			get
			{
				if (!mIsInit) Init();
				return m_BroadcastParam;
			}
			set => m_BroadcastParam = value;
		}
		
		private int m_BroadCastParamSec;
        /// <summary> 参数第二个 </summary>
		public int BroadCastParamSec
		{
			get
			{
				if (!mIsInit) Init();
				return m_BroadCastParamSec;
			}
			set => m_BroadCastParamSec = value;
		}
		
		private int m_BroadcastID;
        /// <summary> 播报ID </summary>
		public int BroadcastID
		{
			get
			{
				if (!mIsInit) Init();
				return m_BroadcastID;
			}
			set => m_BroadcastID = value;
		}
		
		private bool mIsInit;

		private string dataRow  = string.Empty;

		/// <summary>
		/// A row with fewer than five columns makes the column indexing throw, and a non-integer
		/// cell makes int.Parse throw. In delayed mode these errors surface on the first lazy
		/// property read instead of here.
		/// </summary>
		public  void Load(string dataRow)
		{
			//延迟加载
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] columns = dataRow.Split('\t');
			m_ID = int.Parse(columns[0]);
			m_FunctionBaseId = int.Parse(columns[1]);
			m_BroadcastParam = int.Parse(columns[2]);
			m_BroadCastParamSec = int.Parse(columns[3]);
			m_BroadcastID = int.Parse(columns[4]);
			mIsInit = true;
		}

		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] columns = dataRow.Split('\t');
			m_FunctionBaseId = int.Parse(columns[1]);
			m_BroadcastParam = int.Parse(columns[2]);
			m_BroadCastParamSec = int.Parse(columns[3]);
			m_BroadcastID = int.Parse(columns[4]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
