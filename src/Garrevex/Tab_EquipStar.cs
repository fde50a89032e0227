/*
 * Holds one tab-separated row: an integer Id in column 0 followed by six integers in columns 1 to
 * 6. Load parses everything at once, or in delayed mode keeps the row text and parses only Id. In
 * that case RateList calls Init on its first read to fill the list and drop the text.
 */
using System;
using System.Collections.Generic;

//------------------------------------------------------------------------
//
// hotfix项目定义类，通过快捷键Ctrl+Alt+Q生成，因为表格数据是动态可调整的，为了方便使用以及加快开发速度，同时也不会太经常更新，所以定义是生成后固定的，
// 如果修改，需要同时修改配置表中对应的列，否则可能导致数据使用异常。如果遇到导出程序会自动更新留空的ID，请自行重新核对配置表。
//
//------------------------------------------------------------------------


namespace Garrevex
{
	public class Tab_EquipStar : IDataUnit
	{   
		
		private int m_Id;
        /// <summary> ID </summary>
		public int Id
		{
			get => m_Id;
			set => m_Id = value;
		}
		
		/// <summary>
		/// After parsing it holds six values, with RateList[i] taken from column i + 1. For the row
		/// "12\t50\t30\t10\t5\t4\t1" it is [50, 30, 10, 5, 4, 1].
		/// </summary>
		private List<int> m_RateList = new List<int>();
        /// <summary> 炼星加权比例0～5星 </summary>
		public List<int> RateList
		{
			get
			{
				if (!mIsInit) Init();
				return m_RateList;
			}
			set => m_RateList = value;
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
			m_RateList.Add( int.Parse(columns[1]));
			m_RateList.Add( int.Parse(columns[2]));
			m_RateList.Add( int.Parse(columns[3]));
			m_RateList.Add( int.Parse(columns[4]));
			m_RateList.Add( int.Parse(columns[5]));
			m_RateList.Add( int.Parse(columns[6]));
			mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		private void Init()
		{
			string[] columns = dataRow.Split('\t');
			m_RateList.Add( int.Parse(columns[1]));
			m_RateList.Add( int.Parse(columns[2]));
			m_RateList.Add( int.Parse(columns[3]));
			m_RateList.Add( int.Parse(columns[4]));
			m_RateList.Add( int.Parse(columns[5]));
			m_RateList.Add( int.Parse(columns[6]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
