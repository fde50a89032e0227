/*
 * Holds one three-column tab-separated row: Id, Cost and Bonus as integers in columns 0, 1 and 2.
 * Load parses all three unless DataProvider.IsDelayLoad is set, in which case it keeps the text
 * and parses only Id. Reading Cost or Bonus first runs Init, which fills both fields together, so
 * one lazy read covers the other.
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
	public class Tab_GuildDinner : IDataUnit
	{   
		
		private int m_Id;
        /// <summary> ID </summary>
		public int Id
		{
			get => m_Id;
			set => m_Id = value;
		}
		
		private int m_Cost;
        /// <summary> 消耗 </summary>
		public int Cost
		{
			get
			{
				if (!mIsInit) Init();
				return m_Cost;
			}
			set => m_Cost = value;
		}
		
		private int m_Bonus;
        /// <summary> 奖池 </summary>
		public int Bonus
		{
			get
			{
				if (!mIsInit) Init();
				return m_Bonus;
			}
			set => m_Bonus = value;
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
			m_Cost = int.Parse(columns[1]);
			m_Bonus = int.Parse(columns[2]);
			mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Reached only while mIsInit is false. A row shorter than three columns throws at
		/// columns[2].
		/// </summary>
		private void Init()
		{
			string[] columns = dataRow.Split('\t');
			m_Cost = int.Parse(columns[1]);
			m_Bonus = int.Parse(columns[2]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
