/*
 * Holds one two-column tab-separated row keyed by SceneID in column 0, with Exp in column 1. Exp
 * is parsed in Load unless DataProvider.IsDelayLoad is set. In that case the row text is kept, and
 * the Exp getter parses it once through Init.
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
	public class Tab_GainExpDecrease : IDataUnit
	{   
		
		private int m_SceneID;
        /// <summary> SceneID </summary>
		public int SceneID
		{
			get => m_SceneID;
			set => m_SceneID = value;
		}
		
		private int m_Exp;
        /// <summary> Exp </summary>
		public int Exp
		{
			get
			{
				if (!mIsInit) Init();
				return m_Exp;
			}
			set => m_Exp = value;
		}
		
		private bool mIsInit;

		private string dataRow  = string.Empty;

		public  void Load(string dataRow)
		{
			//延迟加载
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_SceneID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] columns = dataRow.Split('\t');
			m_SceneID = int.Parse(columns[0]);
			m_Exp = int.Parse(columns[1]);
			mIsInit = true;
		}

		/// <summary>
		/// Keys the row by SceneID instead of a separate ID column. Load fills SceneID in both
		/// modes, so this never runs Init.
		/// </summary>
		public int GetId()
		{
			return this.SceneID;
		}

		private void Init()
		{
			string[] columns = dataRow.Split('\t');
			m_Exp = int.Parse(columns[1]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
