/*
 * Holds one two-column tab-separated row: Id in column 0 and an integer Value in column 1. In
 * delayed mode, Load parses only Id and keeps the text, and the first Value read runs Init to
 * parse column 1 and drop the text. Otherwise both columns are parsed in Load.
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
	public class Tab_GodWordCharmParam : IDataUnit
	{   
		
		private int m_Id;
        /// <summary>  编号 </summary>
		public int Id
		{
			get => m_Id;
			set => m_Id = value;
		}
		
		private int m_Value;
        /// <summary> 默认魅力值 </summary>
		public int Value
		{
			get
			{
				if (!mIsInit) Init();
				return m_Value;
			}
			// The setter leaves mIsInit false, so in delayed mode a Value set before the first
			// read is replaced by column 1 when Init runs.
			set => m_Value = value;
		}
		
		private bool mIsInit;

		private string dataRow  = string.Empty;

		public  void Load(string dataRow)
		{
			//延迟加载
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] columns = dataRow.Split('\t');
			m_Id = int.Parse(columns[0]);
			m_Value = int.Parse(columns[1]);
			mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		private void Init()
		{
			string[] columns = dataRow.Split('\t');
			m_Value = int.Parse(columns[1]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
